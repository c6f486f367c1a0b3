/*
 * Targets a group by integer GroupId; UserSigs is null until assigned.
 */
namespace RenriRia.DataModel.Request.Organization;

public class AddOrgStaffToGroupRequest
{
    public string ClientCode { get; set; } = null!;
    public int GroupId { get; set; }
    public List<string> UserSigs { get; set; } = null!;
}
