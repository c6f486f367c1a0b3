/*
 * Email, Password and ClientCode are required and capped at the shared Consts lengths; DeviceId is
 * capped but optional.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

/// <summary>
/// Starts a sign-up; the account is pending until the mailed code is verified.
/// </summary>
public class SignupRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.UserMailLength)]
    public string Email { get; set; }

    [Required]
    [MaxLength(Consts.PasswordLength)]
    public string Password { get; set; }

    /// <summary>
    /// Name, FirstName and LastName carry no annotation, so validation passes them null or empty.
    /// </summary>
    public string Name { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string? Phone { get; set; }
    /// <summary>
    /// UserPlatform is nullable, so leaving it out is not a validation error.
    /// </summary>
    public UserPlatform? UserPlatform { get; set; }

    [Required]
    [MaxLength(Consts.ClientCodeLength)]
    public string ClientCode { get; set; }

    [MaxLength(Consts.DeviceIdLength)]
    public string DeviceId { get; set; }
}
