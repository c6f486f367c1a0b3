/*
 * Carries only a ClientCode string, which stays null unless assigned.
 */
namespace RenriRia.DataModel.Args.Organization
{
    public class GetOrgLanguageArgs
    {
        public string ClientCode { get; set; }
    }
}
