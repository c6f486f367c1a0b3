/*
 * Paging request for notifications of one type.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Notification
{
    public class LoadNotificationArgs
    {
        /// <summary>
        /// Page and Type are value types, so Required never fails; omitted values bind as 0.
        /// </summary>
        [Required]
        public int Page { get; set; }
        [Required]
        public short Type { get; set; }
        /// <summary>
        /// Consts.PageSize applies when the field is omitted; an explicit null overrides it.
        /// </summary>
        public int? PageSize { get; set; } = Consts.PageSize;
        public Language? Language { get; set; }
    }
}
