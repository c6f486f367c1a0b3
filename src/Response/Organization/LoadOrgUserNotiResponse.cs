/*
 * Inherits status and message; Data is the nested OrgUserNotiResult type of LoadOrgUserNotiResult.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class LoadOrgUserNotiResponse : BaseResponse
{
    public LoadOrgUserNotiResult.OrgUserNotiResult Data { get; set; } = null!;
}
