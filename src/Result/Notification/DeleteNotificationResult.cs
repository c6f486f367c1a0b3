/*
 * Declares a result class with no members, so it carries no data.
 */
namespace RenriRia.DataModel.Result.Notification
{
    public class DeleteNotificationResult
    {
    }
}
