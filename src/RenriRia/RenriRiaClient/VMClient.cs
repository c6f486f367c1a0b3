namespace RenriRia.RenriRiaClient;

public class VMClient : BaseClient
{
    internal VMClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
