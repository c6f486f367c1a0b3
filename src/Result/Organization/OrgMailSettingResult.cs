/*
 * Holds one page of EmailSettingView entries with a total count and the current Page. PageSize
 * defaults to CommonTypes.Consts.PageSize.
 */
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class OrgMailSettingResult
    {
        public List<EmailSettingView>? List { get; set; } 
        public int TotalCount { get; set; }
        public int Page { get; set; }
        public int? PageSize { get; set; } = CommonTypes.Consts.PageSize;
    }
}
