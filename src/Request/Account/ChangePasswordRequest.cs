/*
 * Carries the old and new password and a device id, each required and length-capped by Consts;
 * Required rejects a null, empty or whitespace-only string, so a missing password fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Account;

public class ChangePasswordRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.PasswordLength)]
    public string OldPassword { get; set; }

    [Required]
    [MaxLength(Consts.PasswordLength)]
    public string NewPassword { get; set; }

    [Required]
    [MaxLength(Consts.DeviceIdLength)]
    public string DeviceId { get; set; }
}
