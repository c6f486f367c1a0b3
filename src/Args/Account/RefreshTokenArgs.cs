/*
 * Pairs the current access token with its refresh token; both must be non-blank strings to pass
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class RefreshTokenArgs
    {
        [Required]
        public string AccessToken { get; set; }
        [Required]
        public string RefreshToken { get; set; }
    }
}
