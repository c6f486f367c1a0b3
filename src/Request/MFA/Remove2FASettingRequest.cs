/*
 * Identifies a user by email along with client code, device and platform, with two optional
 * captcha tokens. Language defaults to English when unset.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.MFA;

public class Remove2FASettingRequest
{
    [Required] [EmailAddress] [MaxLength(Consts.UserMailLength)] public string UserMail { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV2 { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV3 { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] [MaxLength(Consts.DeviceIdLength)] public string DeviceId { get; set; }

    /// <summary>
    /// Because UserPlatform is nullable, Required does check it: a missing or null value fails
    /// validation.
    /// </summary>
    [Required] public UserPlatform? UserPlatform { get; set; }

    public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
}
