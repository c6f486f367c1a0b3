/*
 * Pairs a client code, verification code and user signature, all required and length-capped, with
 * an optional language that stays null when omitted.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.MFA;

public class ConfirmRemove2FARequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required]
    [MaxLength(Consts.VerificationCodeLength)]
    public string VerificationCode { get; set; }

    [Required] [MaxLength(Consts.UserSigLength)] public string UserSig { get; set; }

    public Language? Language { get; set; }
}
