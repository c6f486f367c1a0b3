using RenriRia.DataModel.Result.User;

namespace RenriRia.DataModel.Response.User;

/// <summary>
/// Response carrying one user's profile.
/// </summary>
public class UserInfoResponse : BaseResponse
{
    public UserResult.UserResultView Data { get; set; } = null!;
}
