/*
 * Has no members, so it carries no input and any JSON object binds to it with nothing to validate.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class GetProfileArgs
    {
    }
}
