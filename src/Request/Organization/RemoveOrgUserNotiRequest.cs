/*
 * Signatures stays null until deserialization or code assigns it.
 */
namespace RenriRia.DataModel.Request.Organization;

public class RemoveOrgUserNotiRequest
{
    public string ClientCode { get; set; } = null!;
    public List<string> Signatures { get; set; } = null!;
}
