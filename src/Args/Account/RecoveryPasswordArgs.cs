/*
 * Request body starting password recovery for an email address; ClientCode and Email must be
 * non-blank, while DeviceId and Language are optional.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class RecoveryPasswordArgs
    {
        public string DeviceId { get; set; }
        [Required]
        public string ClientCode { get; set; }
        [Required]
        public string Email { get; set; }
        /// <summary>
        /// An omitted Language stays English.
        /// </summary>
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    }
}
