/*
 * Carries an optional TemplateId, a list of OrgGroupFunctionView entries and a
 * TemplateUseOrgFunctionView. The list and the template both start as new empty objects.
 */
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class LoadOrgStaffGroupPermissionsFunctionResult
    {
        public int? TemplateId { get; set; }
        public List<OrgGroupFunctionView> List { get; set; } = new List<OrgGroupFunctionView>();
        public TemplateUseOrgFunctionView Template { get; set; } = new TemplateUseOrgFunctionView();
    }
}
