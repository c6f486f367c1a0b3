/*
 * Google sign-in request carrying a client code and a sign-up type.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class LoginWithGoogleArgs
    {
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// SignUpType is a plain int, so Required never rejects it; an omitted value binds as 0.
        /// </summary>
        [Required]
        public int SignUpType { get; set; }
    }
}
