/*
 * Page is a plain int that defaults to zero; PageSize falls back to Consts.PageSize when omitted.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization;

public class LoadOrgUserNotiRequest
{
    public string ClientCode { get; set; } = null!;
    public string? Message { get; set; }
    public int Page { get; set; }
    public int? PageSize { get; set; } = Consts.PageSize;
}
