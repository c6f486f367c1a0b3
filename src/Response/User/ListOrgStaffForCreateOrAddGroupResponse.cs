using RenriRia.DataModel.Result.User;

namespace RenriRia.DataModel.Response.User;

/// <summary>
/// Response carrying one page of the staff who can still join a group.
/// </summary>
public class ListOrgStaffForCreateOrAddGroupResponse : BaseResponse
{
    public ListOrgStaffForCreateOrAddGroupResult.ListOrgStaffForCreateOrAddGroupView Data { get; set; } = null!;
}
