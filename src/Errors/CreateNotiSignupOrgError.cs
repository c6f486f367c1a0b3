/*
 * Declares CreateNotiSignupOrgError with no members, so its instances carry no data.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CreateNotiSignupOrgError
    {
    }
}
