/*
 * Updates one mail setting by signature: provider type, active flag, and optional SMTP and Mailgun
 * connection fields.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class UpdateOrgMailSettingArgs
    {
        [Required]
        public string Signature { get; set; }
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// ProviderType and IsActive are non-nullable, so Required never fails on them; omitted
        /// values bind as the enum's zero value and false.
        /// </summary>
        [Required]
        public EmailOption ProviderType { get; set; }
        [Required]
        public bool IsActive { get; set; }
        /// <summary>
        /// The SMTP and Mailgun fields are all optional and unvalidated; the nullable SmtpPort and
        /// SmtpUseSSL let an absent value be told apart from 0 or false.
        /// </summary>
        public string SmtpServer { get; set; }
        public int? SmtpPort { get; set; }
        public bool? SmtpUseSSL { get; set; }
        public string SmtpAuthDomain { get; set; }
        public string SmtpAuthAccount { get; set; }
        public string SmtpAuthPassword { get; set; }
        public string MailgunApiKey { get; set; }
        public string MailgunDomain { get; set; }
        public string MailgunBaseUri { get; set; }
        public string MailgunSenderAddress { get; set; }
        public string MailgunSenderDisplayName { get; set; }
        public string MailgunTag { get; set; }
    }
}
