/*
 * Declares an internal VerifySignupError with no members, visible only within this assembly.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    class VerifySignupError
    {
    }
}
