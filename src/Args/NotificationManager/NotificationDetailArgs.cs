/*
 * Looks up one notification by signature within a client code; both must be non-blank strings.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class NotificationDetailArgs
    {
        [Required]
        public string NotiSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
