/*
 * Pairs an integer GroupId with a list of UserSigs and an optional ClientCode.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.Organization
{
    public class AddOrgStaffToGroupArgs
    {
        public string? ClientCode { get; set; }
        public int GroupId { get; set; }
        public List<string> UserSigs { get; set; }
    }
}
