/*
 * Request body holding the old and new password; each must be a non-blank string to pass
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Args.Account
{
    public class ChangePasswordArgs
    {
        [Required]
        public string OldPassword { get; set; }
        [Required]
        public string NewPassword { get; set; }
    }
}
