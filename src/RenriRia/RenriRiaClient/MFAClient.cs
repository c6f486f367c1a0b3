namespace RenriRia.RenriRiaClient;

public class MFAClient : BaseClient
{
    internal MFAClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
