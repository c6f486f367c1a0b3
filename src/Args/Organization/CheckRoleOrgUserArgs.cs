/*
 * Pairs an optional UserSig with an optional OrgStaffRoleAttributes role; both are null unless
 * assigned.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.Organization
{
    public class CheckRoleOrgUserArgs
    {
        public string? UserSig { get; set; }
        public OrgStaffRoleAttributes? Role { get; set; }
    }
}
