/*
 * Holds a set of SMTP fields and a set of Mailgun fields side by side, all nullable, beside a
 * required ProviderType; nothing here ties either set to ProviderType.
 */
using RenriRia.CommonTypes.Enums;
using System.Xml.Schema;

namespace RenriRia.DataModel.Request.Organization;

public class MailOptionConfigRequest
{
    public string ClientCode { get; set; } = null!;
    /// <summary>
    /// A non-nullable enum, so an omitted value becomes the enum's zero member.
    /// </summary>
    public EmailOption ProviderType { get; set; }
    public string? SmtpServer { get; set; }
    public int? SmtpPort { get; set; }
    public bool? SmtpUseSSL { get; set; }
    public string? SmtpAuthDomain { get; set; }
    public string? SmtpAuthAccount { get; set; }
    public string? SmtpAuthPassword { get; set; }
    public string? MailgunApiKey { get; set; }
    public string? MailgunDomain { get; set; }
    public string? MailgunBaseUri { get; set; }
    public string? MailgunSenderAddress { get; set; }
    public string? MailgunSenderDisplayName { get; set; }
    public string? MailgunTag { get; set; }
    /// <summary>
    /// Defaults to false when omitted, but an explicit JSON null leaves it null.
    /// </summary>
    public bool? IsActive { get; set; } = false;
}
