/*
 * Holds a ClientCode and a GroupSig, both null until assigned.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;
namespace RenriRia.DataModel.Args.Organization
{
    public class LoadOrgStaffGroupPermissionsFunctionArgs
    {
        public string ClientCode {get;set;}
        public string GroupSig {get;set;}
    }
}
