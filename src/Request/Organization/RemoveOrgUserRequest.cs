/*
 * Lists UserSigs under one ClientCode; the list is null until assigned.
 */
namespace RenriRia.DataModel.Request.Organization;

public class RemoveOrgUserRequest
{
    public string ClientCode { get; set; } = null!;
    public List<string> UserSigs { get; set; } = null!;
}
