/*
 * Declares a result class with no members, so it carries nothing.
 */
namespace RenriRia.DataModel.Result.Organization
{
    public class CreateOrgUserNotiResult
    {
    }
}
