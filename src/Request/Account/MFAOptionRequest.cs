/*
 * Names a user by signature, a device and a client code, all required. It also carries an MFA
 * option and a language, which default to Email and English.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account
{
    public class MFAOptionRequest
    {
        [Required] [MaxLength(Consts.DeviceIdLength)] public string DeviceId { get; set; }

        [Required]
        [MaxLength(Consts.UserSigLength)]
        public string UserSig { get; set; }
        [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
        /// <summary>
        /// The initializer applies only when the field is never assigned; an explicit null still
        /// leaves Option null.
        /// </summary>
        public MFAOption? Option { get; set; } = MFAOption.Email;
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    }
}
