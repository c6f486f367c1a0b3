using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

/// <summary>
/// Starts password recovery for a mail address.
/// </summary>
public class RecoveryPasswordRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.UserMailLength)]
    [EmailAddress]
    public string Email { get; set; }

    [Required]
    [MaxLength(Consts.ClientCodeLength)]
    public string ClientCode { get; set; }

    /// <summary>
    /// DeviceId is optional here, as in sign-in and sign-up; the other account requests require it.
    /// </summary>
    [MaxLength(Consts.DeviceIdLength)] public string DeviceId { get; set; }

    /// <summary>
    /// EnumDataType rejects platform numbers outside the defined members.
    /// </summary>
    [Required]
    [EnumDataType(typeof(UserPlatform))]
    public UserPlatform UserPlatform { get; set; }

    /// <summary>
    /// Language is not required, so an omitted value binds to the enum's zero value, which
    /// EnumDataType then checks.
    /// </summary>
    [EnumDataType(typeof(Language))]
    public Language Language { get; set; }
}
