/*
 * Carries an access key, device id, language and new password, with no old password; every field
 * is required and the strings are length-capped by Consts.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account
{
    public class ResetPasswordRequest : ServiceRequest
    {
        [Required]
        [MaxLength(Consts.AccessKeyLength)]
        public string AccessKey { get; set; }

        [Required]
        [MaxLength(Consts.DeviceIdLength)]
        public string DeviceId { get; set; }

        /// <summary>
        /// A non-nullable enum always holds a value, so EnumDataType, not Required, rejects numbers
        /// outside Language's members.
        /// </summary>
        [Required]
        [EnumDataType(typeof(Language))]
        public Language Language { get; set; }

        [Required]
        [MaxLength(Consts.PasswordLength)]
        public string NewPassword { get; set; }
    }
}
