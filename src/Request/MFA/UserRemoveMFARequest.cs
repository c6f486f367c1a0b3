/*
 * Carries a required client code and an optional MFA option that stays null when omitted.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.MFA;

public class UserRemoveMFARequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    public MFAOption? Option { get; set; }
}
