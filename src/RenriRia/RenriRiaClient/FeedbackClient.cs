namespace RenriRia.RenriRiaClient;

public class FeedbackClient : BaseClient
{
    internal FeedbackClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
