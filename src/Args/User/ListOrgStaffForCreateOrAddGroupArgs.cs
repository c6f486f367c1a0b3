/*
 * Holds optional ClientCode, GroupSig, login, name and email filters, with Page null by default
 * and PageSize starting at Consts.PageSize.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.User
{
    public class ListOrgStaffForCreateOrAddGroupArgs
    {
        public string? ClientCode { get; set; }
        public string? GroupSig { get; set; }
        public string? UserLogin { get; set; }
        public string? Name { get; set; }
        public string? Email { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
