/*
 * ToAll defaults to false when omitted; ToSignatures is null until assigned, whatever ToAll holds.
 */
namespace RenriRia.DataModel.Request.Organization;

public class CreateOrgUserNotiRequest
{
    public string ClientCode { get; set; } = null!;
    public string Message { get; set; } = null!;
    public bool? ToAll { get; set; } = false;
    public List<string> ToSignatures { get; set; } = null!;
}
