/*
 * Paged listing of an organization's mail settings, with an optional email option.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class OrgMailSettingArgs
    {
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// Nullable with no default, so it is null when omitted.
        /// </summary>
        public EmailOption? EmailSettingType { get; set; }
        [Required]
        public int Page { get; set; }
        public int? PageSize { get; set; } = Consts.PageSize;
    }
}
