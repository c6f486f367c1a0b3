/*
 * Carries one mail provider setting row. It holds ids, a ProviderType drawn from EmailOption, an
 * active flag, SMTP connection and login fields, Mailgun API and sender fields, and two optional
 * timestamps. Every SMTP and Mailgun field is nullable, so a row can fill one group and leave the
 * other null. Id, OrgId, ProviderType and IsActive are non-nullable and read as their defaults
 * when unset.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class MailOptionConfigResult
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public RenriRia.CommonTypes.Enums.EmailOption ProviderType { get; set; }

        public bool IsActive { get; set; }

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

        public long? OnDate { get; set; }

        public long? CreatedDate { get; set; }
    }
}
