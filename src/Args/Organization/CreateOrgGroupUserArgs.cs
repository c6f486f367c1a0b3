/*
 * Names a new group and its OrgSig, with an optional ClientCode and an optional UserSigs list.
 */
namespace RenriRia.DataModel.Args.Organization
{
    public class CreateOrgGroupUserArgs
    {
        public string GroupName { get; set; }
        public string OrgSig { get; set; }
        public string? ClientCode { get; set; }
        public List<string>? UserSigs { get; set; }
    }
}
