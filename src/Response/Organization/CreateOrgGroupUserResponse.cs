/*
 * Inherits status and message from BaseResponse and adds CreateOrgGroupUserResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class CreateOrgGroupUserResponse : BaseResponse
{
    public CreateOrgGroupUserResult Data { get; set; } = null!;
}
