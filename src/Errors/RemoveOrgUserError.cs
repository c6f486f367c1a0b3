/*
 * Holds UserSigs as one string, not as a list.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class RemoveOrgUserError
    {
        public string UserSigs { get; set; }
    }
}
