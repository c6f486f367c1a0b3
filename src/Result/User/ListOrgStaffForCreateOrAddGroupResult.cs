/*
 * Nests a view holding a list of UserGroupMemberInfo rows and a total count. The list has no
 * default.
 */
using RenriRia.DataModel.Models.UserModels;

namespace RenriRia.DataModel.Result.User
{
    public class ListOrgStaffForCreateOrAddGroupResult
    {
        public class ListOrgStaffForCreateOrAddGroupView
        {
            public List<UserGroupMemberInfo>    List { get; set; }
            public int TotalCount { get; set; }
        }
    }
}
