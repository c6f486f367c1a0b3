/*
 * Carries a client code, group id and name. Required rejects a null or empty name, but a GroupId
 * of 0 still passes.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization;

public class UpdateOrgGroupNameRequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] public int GroupId { get; set; }

    [Required] public string Name { get; set; }
}
