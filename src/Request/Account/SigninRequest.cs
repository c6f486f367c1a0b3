/*
 * Holds the email, password and client code a sign-in requires, plus an optional device id, each
 * capped by a data-annotation length limit taken from Consts.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Account;

/// <summary>
/// Signs in with email and password on this device.
/// </summary>
public class SigninRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.UserMailLength)]
    public string Email { get; set; }

    [Required]
    [MaxLength(Consts.PasswordLength)]
    public string Password { get; set; }

    [Required]
    [MaxLength(Consts.ClientCodeLength)]
    public string ClientCode { get; set; }

    /// <summary>
    /// Unlike the fields above it carries no Required attribute, so it may be left null.
    /// </summary>
    [MaxLength(Consts.DeviceIdLength)]
    public string DeviceId { get; set; }
}
