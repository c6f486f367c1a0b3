/*
 * Nests one template view with an id, name, date, creator, from/to range, an internal Type, a
 * signature and an OrgGroupFunctionView list that starts empty.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class UpdateOrgStaffTemplateFunctionResult
    {
        public class UpdateOrgStaffTemplateFunctionView
        {
            public int Id { get; set; }
            public string? Name { get; set; }
            public long? OnDate { get; set; }
            public int? CreatedById { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
            /// <summary>
            /// Internal, so it is hidden from code outside the assembly.
            /// </summary>
            internal TemplateUserFunctionType? Type { get; set; }
            public string? Signature { get; set; }
            /// <summary>
            /// Non-nullable here, unlike Functions in the create and list template views.
            /// </summary>
            public List<OrgGroupFunctionView> Functions { get; set; } = new List<OrgGroupFunctionView>();
        }
    }
}
