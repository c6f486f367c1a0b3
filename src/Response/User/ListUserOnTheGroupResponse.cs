using RenriRia.DataModel.Result.User;

namespace RenriRia.DataModel.Response.User;

/// <summary>
/// Response carrying one page of a group's members.
/// </summary>
public class ListUserOnTheGroupResponse : BaseResponse
{
    public ListUserOnTheGroupResult Data { get; set; } = null!;
}
