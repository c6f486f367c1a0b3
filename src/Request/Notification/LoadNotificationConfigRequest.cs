/*
 * Adds a ForWeb flag to the ServiceRequest fields; it stays true unless the caller sets it.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Notification;

public class LoadNotificationConfigRequest : ServiceRequest
{
    [Required] public bool ForWeb { get; set; } = true;
}
