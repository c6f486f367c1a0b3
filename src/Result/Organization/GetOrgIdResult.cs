/*
 * Carries one nullable OrgId value; null means no value was set.
 */
namespace RenriRia.DataModel.Result.Organization
{
    public class GetOrgIdResult
    {
        public int? OrgId { get; set; }
    }
}
