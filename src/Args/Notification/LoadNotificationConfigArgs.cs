/*
 * Request for notification configuration; ForWeb stays true unless the body sets it to false.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Notification
{
    public class LoadNotificationConfigArgs
    {
        public bool ForWeb { get; set; } = true;
    }
}
