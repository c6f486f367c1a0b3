/*
 * GroupSig is the only non-nullable field and stays null until set; the filters and Page are
 * optional, and PageSize defaults to Consts.PageSize.
 */
using RenriRia.CommonTypes;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.User;

public class ListUserOnTheGroupRequest
{
    public string GroupSig { get; set; } = null!;
    public string? UserLogin { get; set; }
    public string? Name { get; set; }
    public string? Email { get; set; }
    public int? Page { get; set; }
    public int? PageSize { get; set; } = Consts.PageSize;
}
