/*
 * Inherits status and message; Data is the nested OrgUserResult type.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class LoadOrgUserResponse : BaseResponse
{
    public LoadOrgUserResult.OrgUserResult Data { get; set; } = null!;
}
