/*
 * Request body asking to remove two-factor settings by email, guarded by two captcha tokens; the
 * four strings must be non-blank, while device, platform and language are optional.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.MFA
{
    public class Remove2FASettingArgs
    {
        [Required]
        public string UserMail { get; set; }
        [Required]
        public string CaptchaV2 { get; set; }
        [Required]
        public string CaptchaV3 { get; set; }
        [Required]
        public string ClientCode { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// UserPlatform has no default here, so it is null whenever omitted.
        /// </summary>
        public UserPlatform? UserPlatform { get; set; }
        /// <summary>
        /// Defaults to Language.English. An explicit null overrides it.
        /// </summary>
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    }
}
