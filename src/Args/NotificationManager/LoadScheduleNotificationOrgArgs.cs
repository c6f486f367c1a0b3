/*
 * Paged lookup of scheduled notifications under a client code, with optional message text and
 * language.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class LoadScheduleNotificationOrgArgs
    {
        public string Message { get; set; }
        [Required]
        public int Page { get; set; }
        /// <summary>
        /// Falls back to Consts.PageSize when omitted; an explicit null is kept.
        /// </summary>
        public int? PageSize { get; set; } = Consts.PageSize;
        public Language? Language { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
