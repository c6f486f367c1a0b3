namespace RenriRia.RenriRiaClient;

public class OrganizationClient : BaseClient
{
    internal OrganizationClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
