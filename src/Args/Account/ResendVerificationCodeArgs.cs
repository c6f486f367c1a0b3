/*
 * Request body asking for a verification code to be sent again to the user named by UserSig, under
 * a client code.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class ResendVerificationCodeArgs
    {
        /// <summary>
        /// Web is kept when the platform is omitted; an explicit null passes because the property
        /// is not Required.
        /// </summary>
        public UserPlatform? UserPlatform { get; set; } = RenriRia.CommonTypes.Enums.UserPlatform.Web;
        public string DeviceId { get; set; }
        [Required]
        public string ClientCode { get; set; }
        [Required]
        public string UserSig { get; set; }
        /// <summary>
        /// A plain int, so Required never rejects it; an omitted source binds as 0.
        /// </summary>
        [Required]
        public int VerificationSource { get; set; }
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
    }
}
