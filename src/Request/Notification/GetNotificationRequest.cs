/*
 * Carries only a required signature of at most Consts.SignatureLength characters.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Notification;

public class GetNotificationRequest
{
    [Required]
    [MaxLength(Consts.SignatureLength)]
    public string Signature { get; set; }
}
