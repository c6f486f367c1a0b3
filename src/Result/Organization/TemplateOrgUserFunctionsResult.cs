/*
 * Nests a list view of TemplateOrgStaffFunctionView entries with a total count. Each entry
 * describes a template by id, name, dates, creator, an internal Type, signature and an
 * OrgGroupFunctionView list. Both lists start empty.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class TemplateOrgUserFunctionsResult
    {
        public class TemplateOrgUserFunctionsResultView
        {
            public int      TotalCount { get; set; }
            public List<TemplateOrgStaffFunctionView> List { get; set; } = new List<TemplateOrgStaffFunctionView>();
        }

        public class TemplateOrgStaffFunctionView
        {
            public int Id { get; set; }
            public string? Name { get; set; } 
            public long? OnDate { get; set; } 
            public int? CreatedById { get; set; }
            public long? FromDate { get; set; }
            public long? ToDate { get; set; }
            /// <summary>
            /// Internal, so this property is not visible outside the assembly.
            /// </summary>
            internal TemplateUserFunctionType? Type { get; set; }
            public string? Signature { get; set; }
            /// <summary>
            /// Nullable but initialised to an empty list.
            /// </summary>
            public List<OrgGroupFunctionView>? Functions { get; set; } = new List<OrgGroupFunctionView>();

        }
    }
}
