/*
 * Unlike GetOrgLanguageRequest, this derives from ServiceRequest; ClientCode is its only field.
 */
namespace RenriRia.DataModel.Request.Organization;

public class GetOrgIdRequest : ServiceRequest
{
    public string ClientCode { get; set; } = null!;
}
