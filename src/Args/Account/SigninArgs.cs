/*
 * Email and password sign-in request scoped to a client code; each of the three strings must be
 * non-blank to pass validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Args.Account
{
    public class SigninArgs
    {
        [Required]
        public string Email { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
