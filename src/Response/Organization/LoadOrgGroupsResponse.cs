/*
 * Inherits status and message; Data is the nested LoadOrgGroupsView type.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class LoadOrgGroupsResponse : BaseResponse
{
    public LoadOrgGroupsResult.LoadOrgGroupsView Data { get; set; } = null!;
}
