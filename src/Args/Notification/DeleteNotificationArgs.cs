/*
 * Identifies one notification to delete by its signature, which must be non-blank.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Notification
{
    public class DeleteNotificationArgs
    {
        [Required]
        public string Signature { get; set; }
    }
}
