namespace RenriRia.RenriRiaClient;

public class UserClient : BaseClient
{
    internal UserClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
