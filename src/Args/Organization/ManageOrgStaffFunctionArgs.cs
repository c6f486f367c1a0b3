/*
 * Request types for managing templates of staff functions and per-staff permissions, nested in a
 * ManageOrgStaffFunctionArgs namespace. Most carry OrgSig, ClientCode and captcha strings next to
 * the operation's own fields, and several hold permission views from OrgModels, imported under
 * that alias. Properties marked internal, such as Type, Template and UseTemplate, can only be read
 * or set by code in the same assembly, so outside callers cannot fill them. Date ranges are
 * nullable longs named FromDate and ToDate.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models;
using OrgModels = RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Args.Organization
{
    namespace ManageOrgStaffFunctionArgs
    {
        #region Service Args Class
        /// <summary>
        /// Template search; Language starts as Vietnam and PageSize at the shared default.
        /// </summary>
        public class TemplateOrgUserFunctionsRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }
            public string? Name { get; set; }

            public int? TemplateId { get; set; }
            /// <summary>
            /// Internal, so only code in this assembly can set the template type for a search.
            /// </summary>
            internal TemplateUserFunctionType? Type { get; set; }
            public int? Page { get; set; }
            public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.Vietnam;
            public int? PageSize { get; set; } = Consts.PageSize;
        }
        public class CreateOrgStaffTemplateFunctionsRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }
            public string Name { get; set; }
            internal TemplateUserFunctionType? Type { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
            public string? CaptchaV2 { get; set; }
            public string? CaptchaV3 { get; set; }
            /// <summary>
            /// Starts as an empty list, so it is never null unless a caller assigns null.
            /// </summary>
            public List<OrgModels.UserGroupFunctionView> Functions { get; set; } = new List<OrgModels.UserGroupFunctionView>();

            /// <summary>
            /// Internal TemplateOrgUserFunction that stays null until code in this assembly assigns
            /// it.
            /// </summary>
            internal OrgModels.TemplateOrgUserFunction? Template { get; set; }
        }
        /// <summary>
        /// Inherits every create field, including the internal Type and Template and the empty
        /// Functions list, and adds a Signature string.
        /// </summary>
        public class UpdateOrgStaffTemplateFunctionRequest : CreateOrgStaffTemplateFunctionsRequest
        {
            public string Signature { get; set; }
        }
        public class ExtendTemplateOrgStaffFunctionRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }
            public string? UserSig { get; set; }
            public string? CaptchaV2 { get; set; }
            public string? CaptchaV3 { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
            /// <summary>
            /// Named TemplateOrgStaffFunctionSig here, while the group-level args use
            /// TemplateOrgUserFunctionSig.
            /// </summary>
            public string? TemplateOrgStaffFunctionSig { get; set; }

            internal OrgModels.TemplateOrgUserFunction? Template { get; set; }
            /// <summary>
            /// Declared non-nullable but with no initializer, so it is null until code in this
            /// assembly sets it.
            /// </summary>
            internal OrgModels.TemplateOrgUserFunctionUse UseTemplate { get; set; }
        }
        public class RevokeTemplateOrgStaffFunctionRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }
            public string? UserSig { get; set; }
            public string? CaptchaV2 { get; set; }
            public string? CaptchaV3 { get; set; }
            public string? TemplateOrgStaffFunctionSig { get; set; }
        }
        public class DeleteTemplateOrgStaffFunctionRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }

            public string? CaptchaV2 { get; set; }
            public string? CaptchaV3 { get; set; }

            public string Signature { get; set; }
        }
        public class GrantPermissionsOrgStaffFunctionRequest
        {
            public string OrgSig { get; set; }
            public string ClientCode { get; set; }
            public string UserSig { get; set; }
            public string CaptchaV2 { get; set; }
            public string CaptchaV3 { get; set; }
            /// <summary>
            /// Starts as an empty list, so callers can add entries without creating one.
            /// </summary>
            public List<OrgModels.UserGroupFunctionView> Permissions { get; set; } = new List<OrgModels.UserGroupFunctionView>();
            public string TemplateOrgStaffFunctionSig { get; set; }
        }
        public class ExtendOrgStaffPermissionsFunctionRequest
        {
            public string OrgSig { get; set; }
            public string ClientCode { get; set; }
            public string UserSig { get; set; }
            public string CaptchaV2 { get; set; }
            public string CaptchaV3 { get; set; }
            /// <summary>
            /// A single UserGroupFunctionView rather than a list, and null unless assigned.
            /// </summary>
            public OrgModels.UserGroupFunctionView Permission { get; set; }
        }
        public class RevokeOrgStaffPermissionsFunctionRequest
        {
            public string OrgSig { get; set; }
            public string ClientCode { get; set; }
            public string UserSig { get; set; }
            public string CaptchaV2 { get; set; }
            public string CaptchaV3 { get; set; }
            /// <summary>
            /// Uses OrgGroupFunctionView, which has the same members as the UserGroupFunctionView
            /// taken by the extend request.
            /// </summary>
            public OrgModels.OrgGroupFunctionView Permission { get; set; }
        }
        /// <summary>
        /// Load requests take only identifiers: OrgSig, ClientCode and, for one staff member,
        /// UserSig.
        /// </summary>
        public class LoadOrgStaffPermissionsFunctionRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }
            public string? UserSig { get; set; }
        }
        public class LoadOrgAssignPermissionsFunctionRequest
        {
            public string? OrgSig { get; set; }
            public string? ClientCode { get; set; }
        }
        #endregion
    }
}
