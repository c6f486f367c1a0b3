/*
 * Names a notification by signature and carries a message and client code; all three are required,
 * so a null or empty value fails validation.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.NotificationManager
{
    public class ResendNotificationToUnreadUserRequest
    {
        [Required]
        [MaxLength(Consts.UserSigLength)]
        public string NotiSig { get; set; }
        [Required]
        public string Message { get; set; }

        [Required][MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    }
}
