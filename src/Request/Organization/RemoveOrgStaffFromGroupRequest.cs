/*
 * Mirrors AddOrgStaffToGroupRequest field for field: ClientCode, GroupId and UserSigs.
 */
namespace RenriRia.DataModel.Request.Organization;

public class RemoveOrgStaffFromGroupRequest
{
    public string ClientCode { get; set; } = null!;
    public int GroupId { get; set; }
    public List<string> UserSigs { get; set; } = null!;
}
