/*
 * Paged lookup of notifications sent under a client code, with optional message text.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class LoadNotiSendByOrgArgs
    {
        public string Message { get; set; }
        /// <summary>
        /// Being an int, Page is never null; an omitted page binds as 0 and still passes Required.
        /// </summary>
        [Required]
        public int Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
        public Language? Language { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
