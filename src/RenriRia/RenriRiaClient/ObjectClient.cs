namespace RenriRia.RenriRiaClient;

public class ObjectClient : BaseClient
{
    internal ObjectClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
