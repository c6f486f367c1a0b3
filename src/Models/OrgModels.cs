/*
 * Data shapes for organization staff functions, templates and email settings, in a nested
 * OrgModels namespace. TemplateOrgUserFunction keeps its functions as one string, while the view
 * types hold them as lists of UseFunctionView, each tagged with a UserFunction and grouped under a
 * UserGroupFunction. TemplateOrgUserFunctionUse ties a user, org and template together by integer
 * ids with an optional date range. Members marked internal can only be reached from code in the
 * same assembly.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Models
{
    namespace OrgModels
    {
        public class TemplateOrgUserFunction
        {
            public int Id { get; set; }
            public int OrgId { get; set; }
            public string? Name { get; set; }
            public string? SearchName { get; set; }
            public string? Functions { get; set; }
            public long? OnDate { get; set; }
            public int? CreatedById { get; set; }
            /// <summary>
            /// Type and TimeType are raw shorts and Status is a raw byte, not enum types.
            /// </summary>
            public short? Type { get; set; }
            public short? TimeType { get; set; }
            public byte? Status { get; set; }
        }
        public class UserGroupFunctionView
        {
            public UserGroupFunction Group { get; set; }
            public string? Name { get; set; }
            /// <summary>
            /// Starts as an empty list through target-typed new, so it is non-null unless
            /// reassigned.
            /// </summary>
            public List<UseFunctionView> Functions { get; set; } = new();
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
        }
        public class UseFunctionView
        {
            public UserFunction Type { get; set; }
            public bool GrantPermissions { get; set; }
            /// <summary>
            /// Internal, so only code in this assembly can read or set CreateById.
            /// </summary>
            internal int? CreateById { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
            /// <summary>
            /// Enable starts true and Level starts at 1, so a new entry reads as enabled at level 1
            /// unless set otherwise.
            /// </summary>
            public bool Enable { get; set; } = true;
            public short? Level { get; set; } = 1;
        }
        /// <summary>
        /// Has exactly the same members as UserGroupFunctionView, including the empty Functions
        /// list default.
        /// </summary>
        public class OrgGroupFunctionView
        {
            public UserGroupFunction Group { get; set; }
            public string? Name { get; set; }
            public List<UseFunctionView> Functions { get; set; } = new();
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
        }
        public class TemplateOrgUserFunctionUse
        {
            public int UserId { get; set; }
            public int OrgId { get; set; }
            public int TemplateId { get; set; }
            public int CreateById { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
        }
        public class TemplateUseOrgFunctionView
        {
            public int? TemplateId { get; set; }
            public string? TemplateOrgFunctionSig { get; set; }
            public string? TemplateName { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
            public FunctionStatus? Status { get; set; }
        }
        public class OrgStaffInfoView
        {
            public string UserSig { get; set; }
            public string UserLogin { get; set; }
            public string Phone { get; set; }
            public string? Name { get; set; }
            public string? Email { get; set; }
            public UserStatus Status { get; set; }
            public OrgStaffRoleAttributes? Role { get; set; }
            public UserStatus SystemStatus { get; set; }
            /// <summary>
            /// Internal, so SearchName is hidden from other assemblies while the other fields are
            /// public.
            /// </summary>
            internal string? SearchName { get; set; }
        }
        /// <summary>
        /// Lists the same provider fields as MailOptionConfigArgs, but with a non-nullable IsActive
        /// that defaults to false, plus Signature, OnDate and CreatedDate.
        /// </summary>
        public class EmailSettingView
        {
            public string? Signature { get; set; }
            public EmailOption ProviderType { get; set; }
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
}
