/*
 * Has the same fields and checks as CreateNotificationToOrgRequest: client code, message and group
 * signatures are required, language is optional, and an empty GroupSigs list passes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;


namespace RenriRia.DataModel.Request.NotificationManager;

public class CreateScheduleNotificationToOrgRequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] public string Message { get; set; }

    [Required] public List<string> GroupSigs { get; set; }

    public Language? Language { get; set; }
}
