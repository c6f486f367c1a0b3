using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The signed-in user's functions, by group.
    /// </summary>
    public class GetFunctionResult
    {
        public List<UserGroupFunctionView> Functions { get; set; } = new();
    }
}
