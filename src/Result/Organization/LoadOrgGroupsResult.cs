/*
 * Nests a paged view of UserGroupView rows together with a total count. List may be null, and
 * PageSize defaults to CommonTypes.Consts.PageSize.
 */
namespace RenriRia.DataModel.Result.Organization
{
    public class LoadOrgGroupsResult
    {
        public class LoadOrgGroupsView
        {
            public List<UserGroupView>? List { get; set; }
            public int TotalCount { get; set; }
            public int? PageSize { get; set; } = CommonTypes.Consts.PageSize;
        }

        /// <summary>
        /// Each row gives a group id, signature, creator, name, member count and optional created
        /// date.
        /// </summary>
        public class UserGroupView
        {
            public int GroupId { get; set; }

            public string? GroupSig { get; set; }
            
            /// <summary>
            /// A string, not an id, unlike the creator fields in other results.
            /// </summary>
            public string? CreatedBy { get; set; }

            public string? GroupName { get; set; }

            public int Member { get; set; }

            public long? CreatedDate { get; set; }
        }
    }
}
