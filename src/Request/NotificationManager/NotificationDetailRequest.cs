/*
 * Names one notification by a required signature, capped at Consts.UserSigLength, together with a
 * required, length-capped client code.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.NotificationManager
{
    public class NotificationDetailRequest 
    {
        [Required]
        [MaxLength(Consts.UserSigLength)]
        public string NotiSig { get; set; }

        [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    }
}
