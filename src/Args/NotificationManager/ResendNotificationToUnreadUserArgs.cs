/*
 * Resends a notification, named by signature, to its unread recipients under a client code.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class ResendNotificationToUnreadUserArgs
    {
        [Required]
        public string NotiSig { get; set; }
        /// <summary>
        /// Message is the only optional field and carries no validation.
        /// </summary>
        public string Message { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
