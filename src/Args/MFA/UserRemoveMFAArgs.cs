/*
 * Names one MFA option to remove under a client code.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.MFA
{
    public class UserRemoveMFAArgs
    {
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// Option has no default, so omitting it leaves null and fails Required.
        /// </summary>
        [Required]
        public MFAOption? Option { get; set; }
    }
}
