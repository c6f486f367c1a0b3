/*
 * Pairs a required signature with an IsSeen flag, which is false unless the caller sets it to
 * true.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Notification;

public class SeenNotificationRequest
{
    [Required]
    [MaxLength(Consts.SignatureLength)]
    public string Signature { get; set; }

    public bool IsSeen { get; set; }
}
