using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Account
{
    /// <summary>
    /// Loads the function list of the caller for one client.
    /// </summary>
    public class GetFunctionRequest : ServiceRequest
    {
        [Required]
        [MaxLength(Consts.ClientCodeLength)]
        public string ClientCode { get; set; }

        /// <summary>
        /// Dữ liệu phân quyền cấp cao
        /// </summary>
        public bool AllowGrant { get; set; }
    }
}
