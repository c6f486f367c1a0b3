/*
 * Changes one schedule, found by signature, under a client code.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class ModifyScheduleNotificationOrgArgs
    {
        [Required]
        public string ScheduleSig { get; set; }
        /// <summary>
        /// Message and SentOnDate are both nullable and unvalidated, so a request may carry either,
        /// both or neither.
        /// </summary>
        public string Message { get; set; }
        public long? SentOnDate { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
