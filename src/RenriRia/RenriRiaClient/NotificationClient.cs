namespace RenriRia.RenriRiaClient;

public class NotificationClient : BaseClient
{
    internal NotificationClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
