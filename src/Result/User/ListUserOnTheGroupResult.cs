/*
 * Holds a list of UserGroupMemberInfo rows and their total count.
 */
using RenriRia.DataModel.Models.UserModels;

namespace RenriRia.DataModel.Result.User
{
    public class ListUserOnTheGroupResult
    {
        public List<UserGroupMemberInfo>    List { get; set; }
        public int TotalCount { get; set; }
    }
}
