/*
 * Paged request keyed by NotiSig and ClientCode, both required; NotiSig is capped at
 * Consts.UserSigLength, Page starts null and PageSize starts at Consts.PageSize.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.NotificationManager
{
    public class ListUserReadNotificationRequest
    {
        [Required]
        [MaxLength(Consts.UserSigLength)]
        public string NotiSig { get; set; }

        [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

        public int? Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
