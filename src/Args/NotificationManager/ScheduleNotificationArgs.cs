/*
 * Schedules a message for listed users or all at a given time.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class ScheduleNotificationArgs
    {
        [Required]
        public string Message { get; set; }
        /// <summary>
        /// A long, so Required never fails; an omitted time binds as 0.
        /// </summary>
        [Required]
        public long DateTime { get; set; }
        [Required]
        public List<string> ToSignatures { get; set; }
        public bool? ToAll { get; set; } = false;
        public Language? Language { get; set; } 
        /// <summary>
        /// Not Required, so ClientCode may be absent.
        /// </summary>
        public string ClientCode { get; set; }
    }
}
