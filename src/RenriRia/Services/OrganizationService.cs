/*
 * Wraps a set of remote organization endpoints, one async method per call, and every method
 * follows the same path. A readonly relative path becomes a URL through MakeUrlRequest, and the
 * request object goes out through the inherited CreateGetAsync, CreatePostAsync, CreatePutAsync or
 * CreateDeleteAsync helper. The reply text is then mapped to a typed response; a null mapping
 * result is replaced by InvalidResponse, and an exception thrown in the call is replaced by
 * UnauthorizedResponse or ExceptionResponse. Callers therefore read failures from the returned
 * object, not from a thrown exception. The class holds no mutable state, so no call depends on
 * another having run first.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Response.Organization;
using RenriRia.Helper;
using System.Text.Json;
using System.Net.Http.Json;
using RenriRia.Entity;

namespace RenriRia.Services
{
    /// <summary>
    /// Derives from BaseService, which supplies MakeUrlRequest, the four HTTP helpers and the reply
    /// factories; this class adds only the paths and the per-call choice of verb, mapper and error
    /// type. GetId, CreateOrgUser and CreateOrgUserNoti are internal, while every other method is
    /// public.
    /// </summary>
    internal class OrganizationService : BaseService, IOrganizationService
    {
        /// <summary>
        /// Each path is relative and only becomes an address through MakeUrlRequest. The prefix
        /// before the slash is Org, OrgManager or User depending on the call, so a new method
        /// copied from an existing one must keep the right prefix, not just the final segment.
        /// These are readonly instance strings that are set once at construction and never
        /// reassigned.
        /// </summary>
        private readonly string API_GET_ID = "Org/GetId";
        private readonly string API_LOAD_ORG_USER = "OrgManager/ListUserInOrg";
        private readonly string API_CREATE_ORG_USER = "OrgManager/CreateUser";
        private readonly string API_REMOVE_ORG_USER = "OrgManager/RemoveUserFromOrg";
        private readonly string API_CHANGE_LOCKED_ORG_USER = "OrgManager/ChangeUserLocked";
        private readonly string API_CHECK_ROLE_ORG_USER = "OrgManager/CheckUserRole";
        private readonly string API_LOAD_ORG_USER_NOTI = "OrgManager/LoadNotifications";
        private readonly string API_CREATE_ORG_USER_NOTI = "OrgManager/CreateNotification";
        private readonly string API_REMOVE_ORG_USER_NOTI = "OrgManager/DeleteNotification";

        /// <summary>
        /// Template paths: loading is sent with POST, create with POST, update and extend with PUT,
        /// and revoke and delete with DELETE, as the matching methods below show.
        /// </summary>
        private readonly string API_LOAD_ORG_STAFF_TEMPLATES = "OrgManager/TemplateOrgStaffFunctions";
        private readonly string API_CREATE_ORG_STAFF_TEMPLATE = "OrgManager/CreateOrgStaffTemplateFunction";
        private readonly string API_UPDATE_ORG_STAFF_TEMPLATE = "OrgManager/UpdateTemplateOrgStaffFunction";
        private readonly string API_EXTEND_ORG_STAFF_TEMPLATE = "OrgManager/ExtendTemplateOrgStaffFunction";
        private readonly string API_REVOKE_ORG_STAFF_TEMPLATE = "OrgManager/RevokeTemplateOrgStaffFunction";
        private readonly string API_DELETE_ORG_STAFF_TEMPLATE = "OrgManager/DeleteTemplateOrgStaffFunction";

        /// <summary>
        /// Per-staff permission paths: grant and extend go out as PUT, revoke as DELETE, and both
        /// load calls as POST.
        /// </summary>
        private readonly string API_GRANT_ORG_STAFF_FUNCTION = "OrgManager/GrantPermissionsOrgStaffFunction";
        private readonly string API_EXTEND_ORG_STAFF_FUNCTION = "OrgManager/ExtendOrgStaffPermissionsFunction";
        private readonly string API_REVOKE_ORG_STAFF_FUNCTION = "OrgManager/RevokeOrgStaffPermissionsFunction";
        private readonly string API_LOAD_ORG_STAFF_FUNCTION = "OrgManager/LoadOrgStaffPermissionsFunction";
        private readonly string API_LOAD_ORG_ASSIGN_FUNCTION = "OrgManager/LoadOrgAssignPermissionsFunction";

        /// <summary>
        /// This path lives under the User prefix even though it is called from this organization
        /// service by UserInfo.
        /// </summary>
        private readonly string API_USER_INFO = "User/UserInfo";
        private readonly string API_SET_ORG_ATTRIBUTES = "OrgManager/SetOrgAttributes";
        private readonly string API_GET_ORG_ATTRIBUTES = "OrgManager/GetOrgAttributes";
        /// <summary>
        /// Has the same final segment as API_GET_ORG_ATTRIBUTES but sits under Org instead of
        /// OrgManager. GetOrgAttributesConfig posts here using the same request and response types
        /// as GetOrgAttributes, so only the path separates the two calls.
        /// </summary>
        private readonly string API_GET_ORG_ATTRIBUTES_CONFIG = "Org/GetOrgAttributes";

        /// <summary>
        /// Group paths: create, load and add-staff go out as POST, rename and both group permission
        /// changes as PUT, and delete and group revoke as DELETE. Remove-staff-from-group goes out
        /// as POST.
        /// </summary>
        private readonly string API_CREATE_ORG_GROUP_USER = "OrgManager/CreateOrgGroupUser";
        private readonly string API_LOAD_ORG_GROUP_USER = "OrgManager/LoadOrgGroups";
        private readonly string API_UPDATE_NAME_ORG_GROUP_USER = "OrgManager/UpdateOrgGroupName";
        private readonly string API_DELETE_ORG_GROUP_USER = "OrgManager/DeleteOrgGroup";
        private readonly string API_ADD_ORG_STAFF_TO_GROUP = "OrgManager/AddOrgStaffToGroup";
        private readonly string API_REMOVE_ORG_STAFF_FROM_GROUP = "OrgManager/RemoveOrgStaffFromGroup";
        private readonly string API_GRANT_GROUP_ORG_STAFF_PERMISSION = "OrgManager/GrantPermissionsGroupOrgStaffFunction";
        private readonly string API_EXTEND_PERMISSION_GROUP_ORG_STAFF = "OrgManager/ExtendTemplateOrgStaffGroupFunction";
        private readonly string API_REVOKE_PERMISSION_GROUP_ORG_STAFF = "OrgManager/RevokeTemplateOrgStaffGroupFunction";
        private readonly string API_LOAD_GROUP_ORG_STAFF_PERMISSION = "OrgManager/LoadOrgStaffGroupPermissionsFunction";

        private readonly string API_LOAD_LIST_INACTIVE_STAFF = "OrgManager/LoadListInactiveStaff";
        private readonly string API_ACTIVE_STAFF = "OrgManager/ActiveOrgStaff";
        private readonly string API_CHANGE_STAFF_STATUS = "OrgManager/ChangeOrgStaffStatus";
        /// <summary>
        /// Read by GetOrgLanguage, which posts to it under the Org prefix rather than OrgManager.
        /// </summary>
        private readonly string API_GET_ORG_LANGUAGE = "Org/OrgLanguage";

        /// <summary>
        /// Mail setting paths: load and create use POST, update and activate use PUT, and delete
        /// uses DELETE.
        /// </summary>
        private readonly string API_LOAD_ORG_MAIL_SETTING = "OrgManager/LoadEmailSettings";
        private readonly string API_CREATE_ORG_MAIL_OPTION_CONFIG = "OrgManager/CreateEmailSetting";
        private readonly string API_UPDATE_ORG_MAIL_OPTION_CONFIG = "OrgManager/UpdateEmailSetting";
        private readonly string API_DELETE_ORG_MAIL_OPTION_CONFIG = "OrgManager/DeleteEmailSetting";
        private readonly string API_ACTIVE_EMAIL_SETTING = "OrgManager/ActiveEmailSetting";

        /// <summary>
        /// Hands the configuration straight to the base class and stores nothing itself; the URLs
        /// built by MakeUrlRequest therefore depend on whatever the base class keeps from this
        /// config.
        /// </summary>
        internal OrganizationService(IClientConfig config) : base(config) { }

        /// <summary>
        /// This is the only method that sends with CreateGetAsync and the only one that maps the
        /// reply with Utils.Json2Obj instead of Utils.SignedDataStrToObject. Keep both choices if
        /// the body is rewritten to match the other methods, since the mapping differs.
        /// </summary>
        internal async Task<GetOrgIdResponse> GetId(GetOrgIdRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_GET_ID);
                var response = await CreateGetAsync(url, requestData);
                // Json2Obj's result decides the branch: a non-null object is returned as the
                // server's answer, and a null result falls through to InvalidResponse.
                var resObj = Utils.Json2Obj<GetOrgIdResponse>(response);
                if (resObj != null)
                {
                    return resObj;
                }
                // Uses the one-type-argument form, so the invalid reply carries no method-specific
                // error type.
                return InvalidResponse<GetOrgIdResponse>();
            }
            catch (Exception ex)
            {
                // IsAssignableFrom on the runtime type matches UnauthorizedAccessException and any
                // class derived from it, the same test as "ex is UnauthorizedAccessException". For
                // example, an InvalidOperationException thrown by the helper fails the test and
                // leads to ExceptionResponse.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<GetOrgIdResponse>();
                }
                // Every other exception ends here, including an OperationCanceledException if the
                // helper throws one, since the catch takes any Exception. The exception message is
                // not passed on in this form.
                return ExceptionResponse<GetOrgIdResponse>();
            }
        }

        /// <summary>
        /// Posts the request and maps the reply with SignedDataStrToObject, using the
        /// two-type-argument helpers so replies carry CreateOrgUserError. Unlike most methods here,
        /// its catch has no unauthorized branch.
        /// </summary>
        internal async Task<CreateOrgUserResponse> CreateOrgUser(CreateOrgUserRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_ORG_USER);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<CreateOrgUserResponse>(response);
                if (resObj != null)
                {
                    return resObj;
                }
                // Reached only when SignedDataStrToObject returns null; the reply is shaped by
                // both CreateOrgUserResponse and CreateOrgUserError.
                return InvalidResponse<CreateOrgUserResponse, CreateOrgUserError>();
            }
            catch (Exception ex)
            {
                // Every exception, including UnauthorizedAccessException, lands here and passes
                // its Message into the reply. A caller therefore cannot tell an authorization
                // failure from other failures by reply kind, only by the text.
                return ExceptionResponse<CreateOrgUserResponse, CreateOrgUserError>(ex.Message);
            }
        }
        /// <summary>
        /// Loads the org's users with POST and the one-type-argument reply helpers; failures are
        /// mapped the same way as in GetId.
        /// </summary>
        public async Task<LoadOrgUserResponse> LoadOrgUser(LoadOrgUserRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_USER);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<LoadOrgUserResponse>(response);
                // A non-null mapped object is returned as is, with no further check of its
                // contents.
                if (resObj != null) return resObj;
                return InvalidResponse<LoadOrgUserResponse>();
            }
            catch (Exception ex)
            {
                // Splits authorization failures from all other exceptions, so callers can react to
                // an UnauthorizedResponse separately from an ExceptionResponse.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadOrgUserResponse>();
                }
                return ExceptionResponse<LoadOrgUserResponse>();
            }
        }
        /// <summary>
        /// Removal endpoints are sent as DELETE with a request body. This method, the create, lock
        /// and role-check calls, and the creation and removal of notifications use the
        /// two-type-argument reply helpers, which give the reply a specific error type.
        /// </summary>
        public async Task<RemoveOrgUserResponse> RemoveOrgUser(RemoveOrgUserRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_REMOVE_ORG_USER);
                // The request object itself is handed to CreateDeleteAsync as the body, so the
                // server reads the target user from the body, not from the URL.
                var response = await CreateDeleteAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<RemoveOrgUserResponse>(response);
                if (resObj != null)
                {
                    return resObj;
                }
                // Reached when the mapped reply is null; the two-type-argument form ties the reply
                // to RemoveOrgUserError.
                return InvalidResponse<RemoveOrgUserResponse, RemoveOrgUserError>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    // Keeps RemoveOrgUserError in the unauthorized reply too, so all three failure
                    // replies of this method share one error type.
                    return UnauthorizedResponse<RemoveOrgUserResponse, RemoveOrgUserError>();
                }
                return ExceptionResponse<RemoveOrgUserResponse, RemoveOrgUserError>();
            }
        }

        /// <summary>
        /// Changes the lock state with POST, not PUT. The error type is ChangeLockedOrgUserErrors,
        /// with a plural name unlike its neighbours, so it must be matched exactly when any of the
        /// three reply helpers here is changed.
        /// </summary>
        public async Task<ChangeLockedOrgUserResponse> ChangeLockedOrgUser(ChangeLockedOrgUserRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CHANGE_LOCKED_ORG_USER);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<ChangeLockedOrgUserResponse>(response);
                if (resObj != null)
                {
                    return resObj;
                }
                // All three failure paths in this method pass the same pair of types, so a caller
                // gets one error shape whatever went wrong.
                return InvalidResponse<ChangeLockedOrgUserResponse, ChangeLockedOrgUserErrors>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ChangeLockedOrgUserResponse, ChangeLockedOrgUserErrors>();
                }
                return ExceptionResponse<ChangeLockedOrgUserResponse, ChangeLockedOrgUserErrors>();
            }
        }
        /// <summary>
        /// Asks the server about a user's role with POST. The reply is typed with
        /// CheckRoleOrgUserError through the two-type-argument helpers for invalid, unauthorized
        /// and exception cases alike.
        /// </summary>
        public async Task<CheckRoleOrgUserResponse> CheckRoleOrgUser(CheckRoleOrgUserRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CHECK_ROLE_ORG_USER);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<CheckRoleOrgUserResponse>(response);
                if (resObj != null)
                {
                    return resObj;
                }
                return InvalidResponse<CheckRoleOrgUserResponse, CheckRoleOrgUserError>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<CheckRoleOrgUserResponse, CheckRoleOrgUserError>();
                }
                return ExceptionResponse<CheckRoleOrgUserResponse, CheckRoleOrgUserError>();
            }
        }
        /// <summary>
        /// Follows the CreateOrgUser shape: POST, two-type-argument helpers with
        /// CreateOrgUserNotiError, and a catch without an unauthorized branch.
        /// </summary>
        internal async Task<CreateOrgUserNotiResponse> CreateOrgUserNoti(CreateOrgUserNotiRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_ORG_USER_NOTI);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<CreateOrgUserNotiResponse>(response);
                if (resObj != null)
                {
                    return resObj;
                }
                return InvalidResponse<CreateOrgUserNotiResponse, CreateOrgUserNotiError>();
            }
            catch (Exception ex)
            {
                // The exception message travels into the reply; any exception type, including
                // UnauthorizedAccessException, comes out as this one reply kind.
                return ExceptionResponse<CreateOrgUserNotiResponse, CreateOrgUserNotiError>(ex.Message);
            }
        }
        /// <summary>
        /// Loads the list with POST and uses the one-type-argument helpers, so, unlike creation and
        /// removal, its replies carry no dedicated error type.
        /// </summary>
        public async Task<LoadOrgUserNotiResponse> LoadOrgUserNoti(LoadOrgUserNotiRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_USER_NOTI);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<LoadOrgUserNotiResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<LoadOrgUserNotiResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadOrgUserNotiResponse>();
                }
                return ExceptionResponse<LoadOrgUserNotiResponse>();
            }
        }

        /// <summary>
        /// Sent with DELETE and the request as body. It is one of the removal calls typed with a
        /// dedicated error, RemoveOrgUserNotiError, across all failure paths.
        /// </summary>
        public async Task<RemoveOrgUserNotiResponse> RemoveOrgUserNoti(RemoveOrgUserNotiRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_REMOVE_ORG_USER_NOTI);
                var response = await CreateDeleteAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<RemoveOrgUserNotiResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<RemoveOrgUserNotiResponse, RemoveOrgUserNotiError>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<RemoveOrgUserNotiResponse, RemoveOrgUserNotiError>();
                }
                return ExceptionResponse<RemoveOrgUserNotiResponse, RemoveOrgUserNotiError>();
            }
        }
        /// <summary>
        /// The method name differs from its path field, API_LOAD_ORG_STAFF_TEMPLATES; it loads the
        /// template list with POST and returns the one-type-argument failure replies.
        /// </summary>
        public async Task<TemplateOrgUserFunctionsResponse> OrgStaffTemplateFunctions(TemplateOrgUserFunctionsRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_STAFF_TEMPLATES);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<TemplateOrgUserFunctionsResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<TemplateOrgUserFunctionsResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<TemplateOrgUserFunctionsResponse>();
                }
                return ExceptionResponse<TemplateOrgUserFunctionsResponse>();
            }
        }

        /// <summary>
        /// Creates a template with POST. Unlike user creation, it uses the one-type-argument
        /// helpers and keeps the unauthorized branch.
        /// </summary>
        public async Task<CreateOrgStaffTemplateFunctionResponse> CreateOrgStaffTemplateFunction(CreateOrgStaffTemplateFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_ORG_STAFF_TEMPLATE);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<CreateOrgStaffTemplateFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<CreateOrgStaffTemplateFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<CreateOrgStaffTemplateFunctionResponse>();
                }
                return ExceptionResponse<CreateOrgStaffTemplateFunctionResponse>();
            }
        }

        /// <summary>
        /// Sends the change with CreatePutAsync. A null mapping result still gives InvalidResponse,
        /// even if the server may have applied the update, because only the mapped reply is
        /// checked.
        /// </summary>
        public async Task<UpdateOrgStaffTemplateFunctionResponse> UpdateOrgStaffTemplateFunction(UpdateOrgStaffTemplateFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_UPDATE_ORG_STAFF_TEMPLATE);
                var response = await CreatePutAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<UpdateOrgStaffTemplateFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<UpdateOrgStaffTemplateFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<UpdateOrgStaffTemplateFunctionResponse>();
                }
                return ExceptionResponse<UpdateOrgStaffTemplateFunctionResponse>();
            }
        }

        /// <summary>
        /// Sent with PUT like the update call, but to its own Extend path and with its own request
        /// and response types.
        /// </summary>
        public async Task<ExtendTemplateOrgStaffFunctionResponse> ExtendOrgStaffTemplateFunction(ExtendTemplateOrgStaffFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_EXTEND_ORG_STAFF_TEMPLATE);
                var response = await CreatePutAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<ExtendTemplateOrgStaffFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ExtendTemplateOrgStaffFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ExtendTemplateOrgStaffFunctionResponse>();
                }
                return ExceptionResponse<ExtendTemplateOrgStaffFunctionResponse>();
            }
        }

        /// <summary>
        /// Revoking a template goes out as DELETE with the request as body, the same verb used by
        /// the Delete call just below.
        /// </summary>
        public async Task<RevokeTemplateOrgStaffFunctionResponse> RevokeOrgStaffTemplateFunction(RevokeTemplateOrgStaffFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_REVOKE_ORG_STAFF_TEMPLATE);
                var response = await CreateDeleteAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<RevokeTemplateOrgStaffFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<RevokeTemplateOrgStaffFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<RevokeTemplateOrgStaffFunctionResponse>();
                }
                return ExceptionResponse<RevokeTemplateOrgStaffFunctionResponse>();
            }
        }

        /// <summary>
        /// Deletion also uses DELETE. Only the path and the types separate it from the revoke call
        /// above, so swapping the path fields would silently send one operation as the other.
        /// </summary>
        public async Task<DeleteTemplateOrgStaffFunctionResponse> DeleteOrgStaffTemplateFunction(DeleteTemplateOrgStaffFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_DELETE_ORG_STAFF_TEMPLATE);
                var response = await CreateDeleteAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<DeleteTemplateOrgStaffFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<DeleteTemplateOrgStaffFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<DeleteTemplateOrgStaffFunctionResponse>();
                }
                return ExceptionResponse<DeleteTemplateOrgStaffFunctionResponse>();
            }
        }

        /// <summary>
        /// Grants a staff member's permissions with PUT; the mapped reply or one of the three
        /// one-type-argument failure replies is returned.
        /// </summary>
        public async Task<GrantPermissionsOrgStaffFunctionResponse> GrantOrgStaffFunction(GrantPermissionsOrgStaffFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_GRANT_ORG_STAFF_FUNCTION);
                var response = await CreatePutAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<GrantPermissionsOrgStaffFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<GrantPermissionsOrgStaffFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<GrantPermissionsOrgStaffFunctionResponse>();
                }
                return ExceptionResponse<GrantPermissionsOrgStaffFunctionResponse>();
            }
        }

        /// <summary>
        /// Extends existing staff permissions with PUT, mirroring the grant call but against
        /// API_EXTEND_ORG_STAFF_FUNCTION.
        /// </summary>
        public async Task<ExtendOrgStaffPermissionsFunctionResponse> ExtendOrgStaffPermissionsFunction(ExtendOrgStaffPermissionsFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_EXTEND_ORG_STAFF_FUNCTION);
                var response = await CreatePutAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<ExtendOrgStaffPermissionsFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ExtendOrgStaffPermissionsFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ExtendOrgStaffPermissionsFunctionResponse>();
                }
                return ExceptionResponse<ExtendOrgStaffPermissionsFunctionResponse>();
            }
        }

        /// <summary>
        /// Revokes staff permissions with DELETE and the request as body, the counterpart of the
        /// grant and extend calls above.
        /// </summary>
        public async Task<RevokeOrgStaffPermissionsFunctionResponse> RevokeOrgStaffPermissionsFunction(RevokeOrgStaffPermissionsFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_REVOKE_ORG_STAFF_FUNCTION);
                var response = await CreateDeleteAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<RevokeOrgStaffPermissionsFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<RevokeOrgStaffPermissionsFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<RevokeOrgStaffPermissionsFunctionResponse>();
                }
                return ExceptionResponse<RevokeOrgStaffPermissionsFunctionResponse>();
            }
        }

        /// <summary>
        /// Reads a staff member's permissions with POST, so read calls here send a body rather than
        /// using GET as GetId does.
        /// </summary>
        public async Task<LoadOrgStaffPermissionsFunctionResponse> LoadOrgStaffPermissionsFunction(LoadOrgStaffPermissionsFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_STAFF_FUNCTION);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<LoadOrgStaffPermissionsFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<LoadOrgStaffPermissionsFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadOrgStaffPermissionsFunctionResponse>();
                }
                return ExceptionResponse<LoadOrgStaffPermissionsFunctionResponse>();
            }
        }

        /// <summary>
        /// Loads assignable permissions with POST; apart from the path and types, it repeats the
        /// load call above step for step.
        /// </summary>
        public async Task<LoadOrgAssignPermissionsFunctionResponse> LoadOrgAssignPermissionsFunction(LoadOrgAssignPermissionsFunctionRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_ASSIGN_FUNCTION);
                var response = await CreatePostAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<LoadOrgAssignPermissionsFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<LoadOrgAssignPermissionsFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadOrgAssignPermissionsFunctionResponse>();
                }
                return ExceptionResponse<LoadOrgAssignPermissionsFunctionResponse>();
            }
        }
        /// <summary>
        /// Posts to the User path with the parameter named infoRequest. The response type is
        /// spelled UserOrgInfoRespone, and that spelling must be kept when referring to it.
        /// </summary>
        public async Task<UserOrgInfoRespone> UserInfo(UserOrgInfoRequest infoRequest)
        {
            try
            {
                var url = MakeUrlRequest(API_USER_INFO);
                var response = await CreatePostAsync(url, infoRequest);
                var resObj = Utils.SignedDataStrToObject<UserOrgInfoRespone>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<UserOrgInfoRespone>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<UserOrgInfoRespone>();
                }
                return ExceptionResponse<UserOrgInfoRespone>();
            }
        }

        /// <summary>
        /// Writes org attributes with PUT; GetOrgAttributes and GetOrgAttributesConfig below read
        /// them back with POST.
        /// </summary>
        public async Task<SetOrgAttributesResponse> SetOrgAttributes(SetOrgAttributesRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_SET_ORG_ATTRIBUTES);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<SetOrgAttributesResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<SetOrgAttributesResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<SetOrgAttributesResponse>();
                }
                return ExceptionResponse<SetOrgAttributesResponse>();
            }
        }

        /// <summary>
        /// Reads attributes from the OrgManager path. It shares its request and response types with
        /// GetOrgAttributesConfig, so a change to those types affects both calls.
        /// </summary>
        public async Task<GetOrgAttributesResponse> GetOrgAttributes(GetOrgAttributesRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_GET_ORG_ATTRIBUTES);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<GetOrgAttributesResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<GetOrgAttributesResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<GetOrgAttributesResponse>();
                }
                return ExceptionResponse<GetOrgAttributesResponse>();
            }
        }

        /// <summary>
        /// The same steps as GetOrgAttributes, but sent to API_GET_ORG_ATTRIBUTES_CONFIG under the
        /// Org prefix; the two results are mapped into one response type.
        /// </summary>
        public async Task<GetOrgAttributesResponse> GetOrgAttributesConfig(GetOrgAttributesRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_GET_ORG_ATTRIBUTES_CONFIG);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<GetOrgAttributesResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<GetOrgAttributesResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<GetOrgAttributesResponse>();
                }
                return ExceptionResponse<GetOrgAttributesResponse>();
            }
        }

        /// <summary>
        /// Creates a group with POST; failures use the one-type-argument helpers, as in the other
        /// group calls.
        /// </summary>
        public async Task<CreateOrgGroupUserResponse> CreateOrgGroupUser(CreateOrgGroupUserRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_ORG_GROUP_USER);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<CreateOrgGroupUserResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<CreateOrgGroupUserResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<CreateOrgGroupUserResponse>();
                }
                return ExceptionResponse<CreateOrgGroupUserResponse>();
            }
        }

        /// <summary>
        /// Loads groups with POST; the mapped reply is returned without any check of its contents.
        /// </summary>
        public async Task<LoadOrgGroupsResponse> LoadOrgGroups(LoadOrgGroupsRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_GROUP_USER);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<LoadOrgGroupsResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<LoadOrgGroupsResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadOrgGroupsResponse>();
                }
                return ExceptionResponse<LoadOrgGroupsResponse>();
            }
        }

        /// <summary>
        /// Renames a group with PUT, sending the whole request object as body.
        /// </summary>
        public async Task<UpdateOrgGroupNameResponse> UpdateOrgGroupName(UpdateOrgGroupNameRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_UPDATE_NAME_ORG_GROUP_USER);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<UpdateOrgGroupNameResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<UpdateOrgGroupNameResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<UpdateOrgGroupNameResponse>();
                }
                return ExceptionResponse<UpdateOrgGroupNameResponse>();
            }
        }

        /// <summary>
        /// Deletes a group with DELETE and the request as body; the three failure replies follow
        /// the shared pattern.
        /// </summary>
        public async Task<DeleteOrgGroupResponse> DeleteOrgGroup(DeleteOrgGroupRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_DELETE_ORG_GROUP_USER);
                var response = await CreateDeleteAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<DeleteOrgGroupResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<DeleteOrgGroupResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<DeleteOrgGroupResponse>();
                }
                return ExceptionResponse<DeleteOrgGroupResponse>();
            }
        }

        /// <summary>
        /// Adds staff to a group with POST; the matching removal below also uses POST.
        /// </summary>
        public async Task<AddOrgStaffToGroupResponse> AddOrgStaffToGroup(AddOrgStaffToGroupRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_ADD_ORG_STAFF_TO_GROUP);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<AddOrgStaffToGroupResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<AddOrgStaffToGroupResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<AddOrgStaffToGroupResponse>();
                }
                return ExceptionResponse<AddOrgStaffToGroupResponse>();
            }
        }
        /// <summary>
        /// Removes staff from a group with CreatePostAsync rather than CreateDeleteAsync, unlike
        /// the other removal calls. Keep the verb the server expects if this body is changed.
        /// </summary>
        public async Task<RemoveOrgStaffFromGroupResponse> RemoveOrgStaffFromGroup(RemoveOrgStaffFromGroupRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_REMOVE_ORG_STAFF_FROM_GROUP);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<RemoveOrgStaffFromGroupResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<RemoveOrgStaffFromGroupResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<RemoveOrgStaffFromGroupResponse>();
                }
                return ExceptionResponse<RemoveOrgStaffFromGroupResponse>();
            }
        }

        /// <summary>
        /// Grants group permissions with PUT, the group counterpart of GrantOrgStaffFunction, sent
        /// to its own path and types.
        /// </summary>
        public async Task<GrantPermissionsGroupOrgStaffFunctionResponse> GrantPermissionsGroupOrgStaffFunction(GrantPermissionsGroupOrgStaffFunctionRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_GRANT_GROUP_ORG_STAFF_PERMISSION);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<GrantPermissionsGroupOrgStaffFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<GrantPermissionsGroupOrgStaffFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<GrantPermissionsGroupOrgStaffFunctionResponse>();
                }
                return ExceptionResponse<GrantPermissionsGroupOrgStaffFunctionResponse>();
            }
        }

        /// <summary>
        /// Extends group permissions with PUT; the path field name says permission, while the path
        /// and types name a template group function.
        /// </summary>
        public async Task<ExtendTemplateOrgStaffGroupFunctionResponse> ExtendTemplateOrgStaffGroupFunction(ExtendTemplateOrgStaffGroupFunctionRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_EXTEND_PERMISSION_GROUP_ORG_STAFF);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<ExtendTemplateOrgStaffGroupFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ExtendTemplateOrgStaffGroupFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ExtendTemplateOrgStaffGroupFunctionResponse>();
                }
                return ExceptionResponse<ExtendTemplateOrgStaffGroupFunctionResponse>();
            }
        }

        /// <summary>
        /// Revokes group permissions with DELETE, matching the per-staff revoke call.
        /// </summary>
        public async Task<RevokeTemplateOrgStaffGroupFunctionResponse> RevokeTemplateOrgStaffGroupFunction(RevokeTemplateOrgStaffGroupFunctionRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_REVOKE_PERMISSION_GROUP_ORG_STAFF);
                var response = await CreateDeleteAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<RevokeTemplateOrgStaffGroupFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<RevokeTemplateOrgStaffGroupFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<RevokeTemplateOrgStaffGroupFunctionResponse>();
                }
                return ExceptionResponse<RevokeTemplateOrgStaffGroupFunctionResponse>();
            }
        }

        /// <summary>
        /// Reads group permissions with POST and returns the mapped reply or a one-type-argument
        /// failure reply.
        /// </summary>
        public async Task<LoadOrgStaffGroupPermissionsFunctionResponse> LoadOrgStaffGroupPermissionsFunction(LoadOrgStaffGroupPermissionsFunctionRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_GROUP_ORG_STAFF_PERMISSION);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<LoadOrgStaffGroupPermissionsFunctionResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<LoadOrgStaffGroupPermissionsFunctionResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadOrgStaffGroupPermissionsFunctionResponse>();
                }
                return ExceptionResponse<LoadOrgStaffGroupPermissionsFunctionResponse>();
            }
        }

        /// <summary>
        /// Changes a staff status with PUT. This is the only staff status call the class makes.
        /// </summary>
        public async Task<ChangeOrgStaffStatusResponse> ChangeOrgStaffStatus(ChangeOrgStaffStatusRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_CHANGE_STAFF_STATUS);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<ChangeOrgStaffStatusResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ChangeOrgStaffStatusResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ChangeOrgStaffStatusResponse>();
                }
                return ExceptionResponse<ChangeOrgStaffStatusResponse>();
            }
        }

        /// <summary>
        /// Reads the org language with POST under the Org prefix; the mapped reply is returned as
        /// is.
        /// </summary>
        public async Task<GetOrgLanguageResponse> GetOrgLanguage(GetOrgLanguageRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_GET_ORG_LANGUAGE);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<GetOrgLanguageResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<GetOrgLanguageResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<GetOrgLanguageResponse>();
                }
                return ExceptionResponse<GetOrgLanguageResponse>();
            }
        }

        /// <summary>
        /// Loads mail settings with POST; the method name does not start with Load, although its
        /// path field does.
        /// </summary>
        public async Task<OrgMailSettingResponse> OrgMailSetting(OrgMailSettingRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_LOAD_ORG_MAIL_SETTING);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<OrgMailSettingResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<OrgMailSettingResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<OrgMailSettingResponse>();
                }
                return ExceptionResponse<OrgMailSettingResponse>();
            }
        }

        /// <summary>
        /// Creates a mail setting with POST using the MailOptionConfig request and response types,
        /// not the OrgMailSetting types used by update.
        /// </summary>
        public async Task<MailOptionConfigResponse> CreateEmailSetting(MailOptionConfigRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_ORG_MAIL_OPTION_CONFIG);
                var response = await CreatePostAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<MailOptionConfigResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<MailOptionConfigResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<MailOptionConfigResponse>();
                }
                return ExceptionResponse<MailOptionConfigResponse>();
            }
        }

        /// <summary>
        /// Updates a mail setting with PUT, typed with UpdateOrgMailSettingRequest and
        /// UpdateOrgMailSettingResponse.
        /// </summary>
        public async Task<UpdateOrgMailSettingResponse> UpdateEmailSetting(UpdateOrgMailSettingRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_UPDATE_ORG_MAIL_OPTION_CONFIG);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<UpdateOrgMailSettingResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<UpdateOrgMailSettingResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<UpdateOrgMailSettingResponse>();
                }
                return ExceptionResponse<UpdateOrgMailSettingResponse>();
            }
        }

        /// <summary>
        /// Deletes a mail setting with DELETE and the request as body; the three failure replies
        /// follow the shared pattern.
        /// </summary>
        public async Task<DeleteEmailSettingResponse> DeleteEmailSetting(DeleteEmailSettingRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_DELETE_ORG_MAIL_OPTION_CONFIG);
                var response = await CreateDeleteAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<DeleteEmailSettingResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<DeleteEmailSettingResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<DeleteEmailSettingResponse>();
                }
                return ExceptionResponse<DeleteEmailSettingResponse>();
            }
        }

        /// <summary>
        /// Activates a mail setting with PUT. Like every public method in the class, it catches
        /// every exception and returns a reply object in its place.
        /// </summary>
        public async Task<ActiveEmailSettingResponse> ActiveEmailSetting(ActiveEmailSettingRequest request)
        {
            try
            {
                var url = MakeUrlRequest(API_ACTIVE_EMAIL_SETTING);
                var response = await CreatePutAsync(url, request);
                var resObj = Utils.SignedDataStrToObject<ActiveEmailSettingResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<ActiveEmailSettingResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ActiveEmailSettingResponse>();
                }
                return ExceptionResponse<ActiveEmailSettingResponse>();
            }
        }
    }
}
