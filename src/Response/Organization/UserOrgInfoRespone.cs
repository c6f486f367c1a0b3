/*
 * Data is the nested UserResultView type declared inside UserOrgResult.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class UserOrgInfoRespone : BaseResponse
{
    public UserOrgResult.UserResultView Data { get; set; } = null!;
}
