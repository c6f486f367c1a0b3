/*
 * Carries a nullable list of UserSigs and an IsLocked flag that starts as false rather than null.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.Organization
{
    public class ChangeLockedOrgUserArgs
    {
        public List<string>? UserSigs { get; set; }
        public bool? IsLocked { get; set; } = false;
    }
}
