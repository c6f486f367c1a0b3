/*
 * Uses the field names of ChangeLockedOrgUserArgs plus ClientCode, but types every field, even
 * UserSigs and IsLocked, as a nullable string.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class ChangeLockedOrgUserErrors
    {
        public string? ClientCode { get; set; }
        public string? UserSigs { get; set; }
        public string? IsLocked { get; set; }
    }
}
