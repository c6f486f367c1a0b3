using RenriRia.DataModel.Models.UserModels;

namespace RenriRia.DataModel.Result.NotificationManager
{
    public class ListUserReadNotificationResult
    {
        /// <summary>
        /// The notification's detail and one page of the users who have read it.
        /// </summary>
        public class NotificationDetailWithUserView : NotificationDetailResult.NotificationDetailView
        {
            public List<UserGroupMemberInfo> List { get; set; }
            public int TotalCount { get; set; }
            public int PageSize { get; set; }
        }
    }
}
