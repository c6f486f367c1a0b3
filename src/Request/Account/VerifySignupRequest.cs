/*
 * Carries a device id, user signature and verification code, all required and length-capped by
 * Consts; a null or empty value fails validation.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Account;

public class VerifySignupRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.DeviceIdLength)]
    public string DeviceId { get; set; }

    [Required]
    [MaxLength(Consts.UserSigLength)]
    public string UserSig { get; set; }

    [Required]
    [MaxLength(Consts.VerificationCodeLength)]
    public string VerificationCode { get; set; }
}
