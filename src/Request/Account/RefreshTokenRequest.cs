/*
 * Bundles an access token, a refresh token and a device id, each required and capped at a length
 * from Consts.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Account
{
    /// <summary>
    /// Unlike most account requests here, this class does not derive from ServiceRequest.
    /// </summary>
    public class RefreshTokenRequest
    {
        [Required]
        [MaxLength(Consts.TokenLength)]
        public string AccessToken { get; set; }

        [Required]
        [MaxLength(Consts.TokenLength)]
        public string RefreshToken { get; set; }

        [Required]
        [MaxLength(Consts.DeviceIdLength)]
        public string DeviceId { get; set; }
    }
}
