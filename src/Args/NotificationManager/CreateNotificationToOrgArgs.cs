/*
 * Request sending a message to groups identified by signature, under a required client code.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class CreateNotificationToOrgArgs
    {
        [Required]
        public string Message { get; set; }
        /// <summary>
        /// Required rejects null but not an empty list.
        /// </summary>
        [Required]
        public List<string> GroupSigs { get; set; }
        public Language? Language { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
