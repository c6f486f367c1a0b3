/*
 * Deletes notifications by a list of signatures under a client code; Required rejects a null list
 * but accepts an empty one.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes.Enums;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class OrgDeleteNotificationArgs
    {
        [Required]
        public List<string> Signatures { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
