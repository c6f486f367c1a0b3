/*
 * Carries a single required client code, capped at Consts.ClientCodeLength, beside the
 * ServiceRequest fields.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Common
{
    public class GetVersionRequest : ServiceRequest
    {
        [Required]
        [MaxLength(Consts.ClientCodeLength)]
        public string ClientCode { get; set; }
    }
}
