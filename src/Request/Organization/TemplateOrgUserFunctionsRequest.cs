/*
 * Carries an organization signature and client code, both required, with optional name, template
 * id and paging values. Page size defaults to Consts.PageSize and language to English.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Organization;

public class TemplateOrgUserFunctionsRequest
{
    [Required] [MaxLength(Consts.SignatureLength)] public string OrgSig { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    public string Name { get; set; }

    public int? TemplateId { get; set; }

    /// <summary>
    /// Type is internal, so only code in this assembly can read or set it.
    /// </summary>
    internal TemplateUserFunctionType? Type { get; set; }

    public int? Page { get; set; }

    public int? PageSize { get; set; } = Consts.PageSize;

    public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
}
