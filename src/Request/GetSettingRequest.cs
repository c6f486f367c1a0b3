/*
 * Carries no fields of its own and serves only as a ServiceRequest type.
 */
namespace RenriRia.DataModel.Request;

public class GetSettingRequest : ServiceRequest
{
}
