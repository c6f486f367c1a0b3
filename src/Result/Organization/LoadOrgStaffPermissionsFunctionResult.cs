/*
 * Nests OrgStaffPermissionsFunctionView, which holds an optional TemplateId, a list of
 * OrgGroupFunctionView entries and a template object; both the list and the template are created
 * empty. Inside this class, OrgGroupFunctionView names the nested class below. That nested class
 * pairs a UserGroupFunction group with a name, a from/to range and its UseFunctionView list.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class LoadOrgStaffPermissionsFunctionResult
    {

        public class OrgStaffPermissionsFunctionView
        {
            public int? TemplateId { get; set; }
            public List<OrgGroupFunctionView> List { get; set; } = new List<OrgGroupFunctionView>();

            public TemplateUseOrgFunctionView Template { get; set; } = new TemplateUseOrgFunctionView();
        }

        public class OrgGroupFunctionView
        {
            public UserGroupFunction Group { get; set; }

            public string? Name { get; set; }

            public long? FromDate { get; set; }

            public long? ToDate { get; set; }

            public List<UseFunctionView> Functions { get; set; } = new List<UseFunctionView>();
        }
    }
}
