/*
 * Carries a list of schedule signatures and a required client code. A null list fails Required,
 * but an empty one passes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.NotificationManager;

public class DeleteScheduleNotificationOrgRequest
{
    [Required] public List<string> ScheduleSig { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
}
