/*
 * Names a schedule by a required signature under a required client code. Message and SentOnDate
 * are optional, so either may be null.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;


namespace RenriRia.DataModel.Request.NotificationManager;

public class ModifyScheduleNotificationOrgRequest
{
    [Required] [MaxLength(Consts.UserSigLength)] public string ScheduleSig { get; set; }

    public string Message { get; set; }

    public long? SentOnDate { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
}
