/*
 * Holds an optional Message filter, an int Page starting at 0, and a PageSize starting at
 * Consts.PageSize.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.Organization
{
    public class LoadOrgUserNotiArgs
    {
        public string? Message { get; set; }
        public int Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
