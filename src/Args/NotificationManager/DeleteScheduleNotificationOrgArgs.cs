/*
 * Deletes schedules by signature under a client code.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class DeleteScheduleNotificationOrgArgs
    {
        /// <summary>
        /// A list of schedule signatures; Required rejects null but lets an empty list through.
        /// </summary>
        [Required]
        public List<string> ScheduleSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
