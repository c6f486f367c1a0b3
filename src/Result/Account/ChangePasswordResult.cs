/*
 * Result with no members; a reply carrying it returns no data beyond its status.
 */
namespace RenriRia.DataModel.Result.Account
{
    public class ChangePasswordResult
    {
    }
}
