/*
 * Holds mail provider settings: a ProviderType, an IsActive flag starting false, and nullable
 * fields grouped under Smtp and Mailgun prefixes, the same provider fields EmailSettingView lists.
 * ProviderType is the only non-nullable property, so if unassigned it holds default(EmailOption).
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.Organization
{
    public class MailOptionConfigArgs
    {
        public string? ClientCode { get; set; }
        public EmailOption ProviderType { get; set; }
        public bool? IsActive { get; set; } = false;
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
    }
}
