/*
 * Submits an OTP together with the device, user signature and client code. Language and option
 * default to English and Email when left unset.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

public class Verify2FARequet
{
    [Required] [MaxLength(Consts.DeviceIdLength)] public string DeviceId { get; set; }

    [Required]
    [MaxLength(Consts.UserSigLength)]
    public string UserSig { get; set; }

    /// <summary>
    /// MaxLength caps the OTP at Consts.OTPLength but sets no minimum, so any shorter non-empty
    /// value passes validation.
    /// </summary>
    [Required]
    [MaxLength(Consts.OTPLength)]
    public string OTP { get; set; }
    
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    
    public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    public MFAOption? Option { get; set; } = MFAOption.Email;
}
