/*
 * Carries only a required device id, capped at Consts.DeviceIdLength, beside the ServiceRequest
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Account;
public class SignoutRequest : ServiceRequest
{
    [Required]
    [MaxLength(Consts.DeviceIdLength)]
    public string DeviceId { get; set; }
}
