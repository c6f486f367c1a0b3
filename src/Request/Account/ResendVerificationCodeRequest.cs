/*
 * Identifies device, client and user and gives the source of the resend request.
 * VerificationSource must lie in 1 to 3 inclusive, so 0 or 4 fails Range.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

public class ResendVerificationCodeRequest
{
    [Required] [MaxLength(Consts.DeviceIdLength)] public string DeviceId { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }


    [Required]
    [MaxLength(Consts.UserSigLength)]
    public string UserSig { get; set; }
    
    /// <summary>
    /// Nguồn yêu cầu
    /// 1|Đăng ký, 2|Quên mật khẩu, 3|Đổi thiết bị
    /// </summary>
    [Required]
    [Range(1, 3)]
    public int VerificationSource { get; set; }
    /// <summary>
    /// Language and UserPlatform have no default and no validation attribute, so they stay null
    /// when omitted.
    /// </summary>
    public Language? Language { get; set; }
    public UserPlatform? UserPlatform { get; set; }
}
