/*
 * Carries required feedback content plus two optional captcha tokens. MaxLength passes a null
 * value, so either token may be left out.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Feedback;

public class CreateUserFeedbackRequest
{
    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV2 { get; set; }
    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV3 { get; set; }

    [Required] [MaxLength(Consts.ContentLength)] public string Content { get; set; }
}
