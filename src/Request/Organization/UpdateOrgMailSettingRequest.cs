/*
 * Holds an organization's mail setting. Signature, client code, provider type and active flag come
 * first, followed by optional SMTP fields and optional Mailgun fields; every provider string is
 * capped at 255 characters, and null passes.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Organization;

public class UpdateOrgMailSettingRequest
{
    [Required]
    [MaxLength(Consts.SignatureLength)]
    public string Signature { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] public EmailOption ProviderType { get; set; }

    [Required] public bool IsActive { get; set; }

    // SMTP
    [MaxLength(255)] public string SmtpServer { get; set; }

    /// <summary>
    /// SmtpPort and SmtpUseSSL are nullable and carry no range check, so they stay null unless
    /// sent.
    /// </summary>
    public int? SmtpPort { get; set; }

    public bool? SmtpUseSSL { get; set; }

    [MaxLength(255)] public string SmtpAuthDomain { get; set; }

    [MaxLength(255)] public string SmtpAuthAccount { get; set; }

    [MaxLength(255)] public string SmtpAuthPassword { get; set; }

    // MailGun

    [MaxLength(255)] public string MailgunApiKey { get; set; }

    /// <summary>
    /// The Mailgun fields, like the SMTP ones above, carry no Required attribute, so any of them
    /// may be null.
    /// </summary>
    [MaxLength(255)] public string MailgunDomain { get; set; }

    [MaxLength(255)] public string MailgunBaseUri { get; set; }

    [MaxLength(255)] public string MailgunSenderAddress { get; set; }

    [MaxLength(255)] public string MailgunSenderDisplayName { get; set; }

    [MaxLength(255)] public string MailgunTag { get; set; }
}
