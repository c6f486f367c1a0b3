/*
 * Request body naming which MFA option to use for the user identified by UserSig, with an optional
 * device id and language.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class MFAOptionArgs
    {
        public string DeviceId { get; set; }
        [Required]
        public string UserSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// The MobileApp initializer fills Option whenever the field is absent, so validation fails
        /// only when a body sends null.
        /// </summary>
        [Required]
        public MFAOption? Option { get; set; } = RenriRia.CommonTypes.Enums.MFAOption.MobileApp;
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    }
}
