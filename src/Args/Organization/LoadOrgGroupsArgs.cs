/*
 * Holds a ClientCode, an optional Name, an IsSystem flag starting false, and paging where Page
 * starts null and PageSize starts at Consts.PageSize.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.Organization
{
    public class LoadOrgGroupsArgs
    {
        public string ClientCode { get; set; }
        public bool? IsSystem { get; set; } = false;
        public string? Name { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
