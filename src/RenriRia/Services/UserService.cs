using RenriRia.DataModel.Request.User;
using RenriRia.DataModel.Response.User;
using RenriRia.Helper;

namespace RenriRia.Services
{
    /// <summary>
    /// The signed-in user's language, the staff in and out of a group, and one user's profile. Each
    /// call returns the signed reply or one of the base class's invalid, unauthorized or error
    /// replies.
    /// </summary>
    internal class UserService : BaseService
    {
        private readonly string API_CHANGE_LANGUAGE = "User/ChangeLanguage";
        private readonly string API_LIST_ORG_STAFF_FOR_CREATE_OR_ADD_GROUP = "User/ListOrgStaffForCreateOrAddGroup";
        private readonly string API_LIST_USER_ON_THE_GROUP = "User/ListUserOnTheGroup";
        private readonly string API_USER_INFO = "User/UserInfo";

        internal UserService(IClientConfig config) : base(config) { }

        /// <summary>
        /// Sets the language of one device; the reply carries fresh tokens.
        /// </summary>
        public async Task<ChangeLanguageResponse> ChangeLanguage(ChangeLanguageRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CHANGE_LANGUAGE);
                var response = await CreatePutAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<ChangeLanguageResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ChangeLanguageResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ChangeLanguageResponse>();
                }
                return ExceptionResponse<ChangeLanguageResponse>();
            }
        }

        /// <summary>
        /// One page of the organization's staff who are not in the group (all staff when no group is sent).
        /// </summary>
        public async Task<ListOrgStaffForCreateOrAddGroupResponse> ListOrgStaffForCreateOrAddGroup(ListOrgStaffForCreateOrAddGroupRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LIST_ORG_STAFF_FOR_CREATE_OR_ADD_GROUP);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<ListOrgStaffForCreateOrAddGroupResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ListOrgStaffForCreateOrAddGroupResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ListOrgStaffForCreateOrAddGroupResponse>();
                }
                return ExceptionResponse<ListOrgStaffForCreateOrAddGroupResponse>();
            }
        }

        /// <summary>
        /// One page of a group's members.
        /// </summary>
        public async Task<ListUserOnTheGroupResponse> ListUserOnTheGroup(ListUserOnTheGroupRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LIST_USER_ON_THE_GROUP);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<ListUserOnTheGroupResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ListUserOnTheGroupResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ListUserOnTheGroupResponse>();
                }
                return ExceptionResponse<ListUserOnTheGroupResponse>();
            }
        }

        /// <summary>
        /// One user's profile by UserSig, on the route of OrganizationService.UserInfo.
        /// </summary>
        public async Task<UserInfoResponse> UserInfo(UserInfoRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_USER_INFO);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<UserInfoResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<UserInfoResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<UserInfoResponse>();
                }
                return ExceptionResponse<UserInfoResponse>();
            }
        }
    }
}
