/*
 * Marks notifications as seen, taking the same paging and language inputs as the notification list
 * request.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Notification
{
    public class SeenAllNotificationArgs
    {
        /// <summary>
        /// An int, so Required never rejects an omitted page; it binds as 0.
        /// </summary>
        [Required]
        public int Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
        public Language? Language { get; set; }
    }
}
