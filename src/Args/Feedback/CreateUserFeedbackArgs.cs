/*
 * Feedback submission with its text and two captcha tokens, one per captcha version; all three
 * must be non-blank strings.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Feedback
{
    public class CreateUserFeedbackArgs
    {
        [Required]
        public string CaptchaV2 { get; set; }
        [Required]
        public string CaptchaV3 { get; set; }
        [Required]
        public string Content { get; set; }
    }
}
