/*
 * Request body setting a new password with an access key; both must be non-blank, DeviceId is
 * optional and Language falls back to English when omitted.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class ResetPasswordArgs
    {
        public string DeviceId { get; set; }
        [Required]
        public string AccessKey { get; set; }
        [Required]
        public string NewPassword { get; set; }
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    }
}
