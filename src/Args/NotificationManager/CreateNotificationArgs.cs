/*
 * Request to send a message to listed users or all, in an optional language, under a client code.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class CreateNotificationArgs
    {
        [Required]
        public string Message { get; set; }
        /// <summary>
        /// Required rejects only a null list; an empty list passes validation.
        /// </summary>
        [Required]
        public List<string> ToSignatures { get; set; }
        public bool? ToAll { get; set; } = false;
        public Language? Language { get; set; }
        /// <summary>
        /// ClientCode is not Required here, so it may be null.
        /// </summary>
        public string ClientCode { get; set; }
    }
}
