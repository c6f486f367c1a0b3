/*
 * Nests a list wrapper and an OrgGroupFunctionView that pairs a UserGroupFunction group with a
 * name, an optional from/to date range and its UseFunctionView list. Inside this class, the nested
 * OrgGroupFunctionView takes precedence over any same-named imported type.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class LoadOrgAssignPermissionsFunctionResult
    {
        public class LoadOrgAssignPermissionsFunctionView
        {
            public List<OrgGroupFunctionView>? List { get; set; } 
        }

        public class OrgGroupFunctionView
        {
            public UserGroupFunction Group { get; set; }

            public string? Name { get; set; }

            public long? FromDate { get; set; }

            public long? ToDate { get; set; } 

            /// <summary>
            /// Starts as an empty list, so Functions is non-null unless it is reassigned.
            /// </summary>
            public List<UseFunctionView> Functions { get; set; } = new List<UseFunctionView>();
        }
    }
}
