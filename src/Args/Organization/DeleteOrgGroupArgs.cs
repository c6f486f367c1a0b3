/*
 * Names a group by integer GroupId within a ClientCode.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.Organization
{
    public class DeleteOrgGroupArgs
    {
        public string ClientCode { get; set; }
        public int GroupId { get; set; }
    }
}
