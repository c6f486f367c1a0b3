/*
 * Carries a single required signature capped at Consts.SignatureLength; null or empty fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Notification;

public class DeleteNotificationRequest
{
    [Required]
    [MaxLength(Consts.SignatureLength)]
    public string Signature { get; set; }
}
