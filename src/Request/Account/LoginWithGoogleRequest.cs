using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

/// <summary>
/// Sign-in through Google for one client.
/// </summary>
public class LoginWithGoogleRequest : ServiceRequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    /// <summary>
    /// Required cannot fail on an int; an omitted value binds as 0.
    /// </summary>
    [Required] public int SignUpType { get; set; }
    /// <summary>
    /// Url accepts an absolute http, https or ftp address, and null.
    /// </summary>
    [Url] public string RedirectUrl { get; set; }
}
