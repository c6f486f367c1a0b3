/*
 * Holds optional name, email, status and role filters with paging; Page is a non-nullable int that
 * starts at 0, while PageSize is nullable and starts at Consts.PageSize.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.Organization
{
    public class LoadOrgUserArgs
    {
        public string? Name { get; set; }
        public string? Email { get; set; }

        public UserStatus? Status { get; set; }
        public UserStatus? SystemStatus { get; set; }
        public OrgStaffRoleAttributes? Role { get; set; }
        public int Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
