/*
 * Page may be null, while PageSize falls back to Consts.PageSize and IsSystem to false when the
 * input omits them.
 */
using RenriRia.CommonTypes;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class LoadOrgGroupsRequest
{
    public string ClientCode { get; set; } = null!;
    public string? Name { get; set; }
    public int? Page { get; set; }
    public bool? IsSystem { get; set; } = false;
    public int? PageSize { get; set; } = Consts.PageSize;
}
