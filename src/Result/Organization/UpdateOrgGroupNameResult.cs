/*
 * Carries one group row with the same six fields as LoadOrgGroupsResult.UserGroupView, declared as
 * a separate type.
 */
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class UpdateOrgGroupNameResult
    {
        public int GroupId { get; set; }

        public string? GroupSig { get; set; }

        public string? CreatedBy { get; set; }

        public string? GroupName { get; set; }

        public int Member { get; set; }

        public long? CreatedDate { get; set; }
    }
}
