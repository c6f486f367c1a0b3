/*
 * Wraps a nested view that describes one template. The view holds an id, a name, a date, a creator
 * id, a TimeTypeFunction value, a signature and a list of OrgGroupFunctionView entries. The outer
 * class has no members of its own.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class CreateOrgStaffTemplateFunctionResult
    {
        public class CreateOrgStaffTemplateFunctionView
        {
            public int                                  Id { get; set; }
            public string?                              Name { get; set; }
            public long?                                OnDate { get; set; }
            public int?                                 CreatedById { get; set; }
            public TimeTypeFunction?                    TimeType { get; set; }
            /// <summary>
            /// Internal, so this value is hidden from callers outside the assembly.
            /// </summary>
            internal TemplateUserFunctionType?          Type { get; set; }
            public string?                              Signature { get; set; }
            /// <summary>
            /// Starts as an empty list, though the nullable type still lets it be set to null.
            /// </summary>
            public List<OrgGroupFunctionView>?          Functions { get; set; } = new List<OrgGroupFunctionView>();
        }
    }
}
