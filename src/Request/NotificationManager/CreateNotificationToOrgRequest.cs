/*
 * Sends a required message to the groups listed by signature in GroupSigs under a required client
 * code. Required fails on a null list but passes an empty one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;


namespace RenriRia.DataModel.Request.NotificationManager;

public class CreateNotificationToOrgRequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] public string Message { get; set; }

    [Required] public List<string> GroupSigs { get; set; }

    public Language? Language { get; set; }
}
