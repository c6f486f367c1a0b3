/*
 * Inherits the fields of CreateOrgStaffTemplateFunctionsRequest and adds a required Signature
 * capped at Consts.SignatureLength.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args.Organization.ManageOrgStaffFunctionArgs;

namespace RenriRia.DataModel.Request.Organization
{
    public class UpdateOrgStaffTemplateFunctionRequest : CreateOrgStaffTemplateFunctionsRequest
    {
        [Required]
        [MaxLength(Consts.SignatureLength)]
        public string Signature { get; set; }
    }
}
