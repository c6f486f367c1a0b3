/*
 * Nests OrgUserItem, one user row with a signature, login, contact fields, two UserStatus values
 * and an optional OrgStaffRoleAttributes role. It also nests OrgUserResult, a page of those rows
 * with a total count and a PageSize that has no default.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.Organization
{
    public class LoadOrgUserResult
    {
        public class OrgUserItem
        {
            public string UserSig { get; set; }
            public string UserLogin { get; set; }
            public string? Phone { get; set; }
            public string? Name { get; set; }
            public string? Email { get; set; }
            public UserStatus Status { get; set; }
            /// <summary>
            /// A second UserStatus value held apart from Status, so the two can differ.
            /// </summary>
            public UserStatus SystemStatus { get; set; }

            public OrgStaffRoleAttributes? Role { get; set; }
        }

        public class OrgUserResult
        {
            public List<OrgUserItem> List { get; set; }
            public int TotalCount { get; set; }
            public int PageSize { get; set; }
        }
    }
}
