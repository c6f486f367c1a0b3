/*
 * Declares a result class holding a single boolean, IsUserRole.
 */
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class CheckRoleOrgUserResult
    {
        public bool IsUserRole { get; set; }
    }
}
