/*
 * Pairs a required user signature and verification code, both length-capped by Consts, with a
 * required language for confirming password recovery.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

public class ConfirmRecoveryPasswordRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.UserSigLength)]
    public string UserSig { get; set; }

    [Required]
    [MaxLength(Consts.VerificationCodeLength)]
    public string VerificationCode { get; set; }

    /// <summary>
    /// Because Language is a non-nullable enum it always has a value, so EnumDataType is the check
    /// that rejects a number naming no member.
    /// </summary>
    [Required]
    [EnumDataType(typeof(Language))]
    public Language Language { get; set; }
}
