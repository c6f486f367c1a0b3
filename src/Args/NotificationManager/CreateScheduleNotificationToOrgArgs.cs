/*
 * Message, target group signatures and client code are required and language is optional; no send
 * time is carried in this request.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class CreateScheduleNotificationToOrgArgs
    {
        [Required]
        public string Message { get; set; }
        [Required]
        public List<string> GroupSigs { get; set; }
        public Language? Language { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
