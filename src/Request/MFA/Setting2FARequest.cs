/*
 * Holds a client code and MFA choices: Enable2FA starts false and Default starts as Email when
 * unset.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.MFA
{
    public class Setting2FARequest
    {
        [Required]
        [MaxLength(Consts.ClientCodeLength)]
        public string ClientCode { get; set; }
        public bool? Enable2FA { get; set; } = false;
        /// <summary>
        /// Option has no initializer, so it is null unless the caller sends a list.
        /// </summary>
        public List<MFAOption> Option { get; set; }
        public MFAOption? Default { get; set; } = MFAOption.Email;
    }
}
