/*
 * Sets the seen state of one notification by signature; IsSeen is a bool, so an omitted value
 * reads as false.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Notification
{
    public class SeenNotificationArgs
    {
        [Required]
        public string Signature { get; set; }
        [Required]
        public bool IsSeen { get; set; }
    }
}
