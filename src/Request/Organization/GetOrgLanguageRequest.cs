/*
 * A plain class, not a ServiceRequest; ClientCode stays null until set.
 */
namespace RenriRia.DataModel.Request.Organization;

public class GetOrgLanguageRequest
{
    public string ClientCode { get; set; } = null!;
}
