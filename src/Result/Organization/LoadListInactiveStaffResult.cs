/*
 * Holds one page of OrgStaffInfoView entries with a total count. List may be null, and PageSize
 * defaults to CommonTypes.Consts.PageSize.
 */
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Organization
{
    public class LoadListInactiveStaffResult
    {
        public List<OrgStaffInfoView>? List { get; set; } 
        public int TotalCount { get; set; } 
        public int? PageSize { get; set; } = CommonTypes.Consts.PageSize;
    }
}
