/*
 * Arguments for ListUserUnReadNotification, with the same shape as the read-list Args. Page is
 * null until set, and PageSize starts at 10.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    /// <summary>
    /// NotiSig and ClientCode must be non-empty strings.
    /// </summary>
    public class ListUserUnReadNotificationArgs
    {
        [Required]
        public string NotiSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
