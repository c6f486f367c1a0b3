/*
 * Names a group by GroupSig, with optional login, name and email filters and paging where PageSize
 * starts at Consts.PageSize.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.User
{
    public class ListUserOnTheGroupArgs
    {
        public string GroupSig { get; set; }
        public string? UserLogin { get; set; }
        public string? Name { get; set; }  
        public string? Email { get; set; }  
        public int? Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
