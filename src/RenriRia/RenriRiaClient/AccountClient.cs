namespace RenriRia.RenriRiaClient;

public class AccountClient : BaseClient
{
    internal AccountClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
