namespace RenriRia.RenriRiaClient;

public class NotificationManagerClient : BaseClient
{
    internal NotificationManagerClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
