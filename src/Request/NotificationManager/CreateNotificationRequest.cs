/*
 * Carries a required message and its recipients as listed signatures plus a ToAll flag that is
 * false unless set. Language and client code are optional.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.NotificationManager;

public class CreateNotificationRequest
{
    [Required] public string Message { get; set; }
    public List<string> ToSignatures { get; set; }

    public bool? ToAll { get; set; } = false;
    public Language? Language { get; set; }
    public string ClientCode { get; set; }
}
