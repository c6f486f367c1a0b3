/*
 * IsLocked defaults to false when omitted, but becomes null if the JSON sends an explicit null.
 */
namespace RenriRia.DataModel.Request.Organization;

public class ChangeLockedOrgUserRequest : ServiceRequest
{
    public string ClientCode { get; set; } = null!;
    public List<string> UserSigs { get; set; } = null!;
    public bool? IsLocked { get; set; } = false;
}
