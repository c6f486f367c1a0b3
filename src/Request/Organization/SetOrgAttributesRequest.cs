/*
 * Carries a required client code, an optional list of file extensions, and an EnableCaptcha flag
 * that is false when unset.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization;

public class SetOrgAttributesRequest
{
    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    public List<string> FileExtensionsUpload { get; set; }

    public bool? EnableCaptcha { get; set; } = false;
}
