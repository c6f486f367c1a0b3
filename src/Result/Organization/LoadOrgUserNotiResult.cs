/*
 * Nests OrgUserNotiItem, one row with a signature, sender name, message, SendUserQuantity, status
 * and date. It also nests OrgUserNotiResult, a page of those rows with a total count and a
 * PageSize that has no default.
 */
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class LoadOrgUserNotiResult
    {
        public class OrgUserNotiItem
        {
            public string NotiSig { get; set; }

            public string? SenderName { get; set; }
            
            public string Message { get; set; }
            
            /// <summary>
            /// Defaults to 0 rather than null, though null can still be assigned later.
            /// </summary>
            public int? SendUserQuantity { get; set; } = 0;
            
            public RenriRia.CommonTypes.Enums.NotiStatus? Status { get; set;}
            
            public long? OnDate { get; set; }
        }

        public class OrgUserNotiResult
        {
            public List<OrgUserNotiItem> List { get; set; }
            public int TotalCount { get; set; }
            public int PageSize { get; set; }
        }
    }
}
