/*
 * EmailSettingType is optional; Page defaults to zero and PageSize to Consts.PageSize when
 * omitted.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Organization;

public class OrgMailSettingRequest
{
    public string ClientCode { get; set; } = null!;
    public EmailOption? EmailSettingType { get; set; }
    public int Page { get; set; }
    public int? PageSize { get; set; } = Consts.PageSize;
}
