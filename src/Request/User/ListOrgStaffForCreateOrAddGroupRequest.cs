/*
 * Every field is nullable, including ClientCode and GroupSig; only PageSize has a default,
 * Consts.PageSize, used when the input omits it.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.User;

public class ListOrgStaffForCreateOrAddGroupRequest
{
    public string? ClientCode { get; set; }
    public string? GroupSig { get; set; }
    public string? UserLogin { get; set; }
    public string? Name { get; set; }
    public string? Email { get; set; }
    public int? Page { get; set; }
    public int? PageSize { get; set; } = Consts.PageSize;
}
