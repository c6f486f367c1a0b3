/*
 * All four fields stay null until set, despite their non-nullable types.
 */
namespace RenriRia.DataModel.Request.Organization;

public class CreateOrgGroupUserRequest
{
    public string GroupName { get; set; } = null!;
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public List<string> UserSigs { get; set; } = null!;
}
