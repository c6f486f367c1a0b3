/*
 * Inherits status and message from BaseResponse and adds GetOrgLanguageResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class GetOrgLanguageResponse : BaseResponse
{
    public GetOrgLanguageResult Data { get; set; } = null!;
}
