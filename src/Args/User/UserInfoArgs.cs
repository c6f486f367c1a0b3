/*
 * Carries only an optional UserSig, which is null unless assigned.
 */
namespace RenriRia.DataModel.Args.User
{
    public class UserInfoArgs
    {
        public string? UserSig { get; set; }
    }
}
