/*
 * Wraps five MFA endpoints as async calls that hand back a typed response object instead of
 * rethrowing. Each method turns its endpoint path into a URL with MakeUrlRequest, sends the
 * request with the inherited PUT, POST or DELETE helper, and passes the returned string to
 * Utils.SignedDataStrToObject to build the response. A null result is replaced by InvalidResponse.
 * An UnauthorizedAccessException (or a subclass) raised in the try block becomes
 * UnauthorizedResponse, and any other exception becomes ExceptionResponse.
 */
using RenriRia.DataModel.Response.MFA;
using RenriRia.Helper;
using DataRequest = RenriRia.DataModel.Request.MFA;
using DataResponse = RenriRia.DataModel.Response.MFA;

namespace RenriRia.Services
{
    /// <summary>
    /// Inherits the URL builder, the HTTP helpers and the response factories from BaseService. Its
    /// only fields are the five endpoint paths at the bottom.
    /// </summary>
    internal class MFAService : BaseService
    {
        /// <summary>
        /// The config is only forwarded to BaseService; nothing in this class reads it.
        /// </summary>
        public MFAService(IClientConfig config) : base(config)
        {
        }
        /// <summary>
        /// Thiết lập 2FA .v1.1
        /// </summary>
        public async Task<Setting2FAResponse> Setting2FA(DataRequest.Setting2FARequest request)
        {
            try
            {
                // API_SETTING_2FA is declared after the methods, but instance field initializers
                // run before the constructor body, so it is already set when any method runs.
                string url = MakeUrlRequest(API_SETTING_2FA);
                // Setting2FA is the only method here that sends PUT. The await sits inside the
                // try, so a faulted request task is caught below instead of reaching the caller.
                Setting2FAResponse? result = Utils.SignedDataStrToObject<Setting2FAResponse>(await CreatePutAsync(url, request));
                // When SignedDataStrToObject yields null, InvalidResponse supplies the returned
                // object, so this branch does not hand back null.
                return result != null ? result : InvalidResponse<Setting2FAResponse>();
            }
            catch (Exception ex)
            {
                // The UnauthorizedAccessException check is kept separate so callers can tell an
                // authorization failure apart from any other error. Every other exception falls
                // through to the generic response below.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<Setting2FAResponse>();
                }
                return ExceptionResponse<Setting2FAResponse>();
            }
        }

        /// <summary>
        /// Tắt 2FA .v1.1
        /// </summary>
        public async Task<Remove2FASettingResponse> Remove2FASetting(DataRequest.Remove2FASettingRequest request)
        {
            try
            {
                string url = MakeUrlRequest(API_REMOVE_2FA_SETTING);
                // This call uses POST rather than PUT; otherwise it follows the same build-URL,
                // convert and null-check flow as Setting2FA.
                Remove2FASettingResponse? result = Utils.SignedDataStrToObject<Remove2FASettingResponse>(await CreatePostAsync(url, request));
                return result != null ? result : InvalidResponse<Remove2FASettingResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<Remove2FASettingResponse>();
                }
                return ExceptionResponse<Remove2FASettingResponse>();
            }
        }

        /// <summary>
        /// Xác thực tắt 2FA .v1.1
        /// </summary>
        public async Task<ConfirmRemove2FAResponse> ConfirmRemove2FA(DataRequest.ConfirmRemove2FARequest request)
        {
            try
            {
                string url = MakeUrlRequest(API_CONFIRM_REMOVE_2FA_SETTING);
                ConfirmRemove2FAResponse? result = Utils.SignedDataStrToObject<ConfirmRemove2FAResponse>(await CreatePostAsync(url, request));
                return result != null ? result : InvalidResponse<ConfirmRemove2FAResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ConfirmRemove2FAResponse>();
                }
                return ExceptionResponse<ConfirmRemove2FAResponse>();
            }
        }
        /// <summary>
        /// User-tắt 2FA .v1.1
        /// </summary>
        public async Task<UserRemoveMFAResponse> UserRemove2FASetting(DataRequest.UserRemoveMFARequest request)
        {
            try
            {
                string url = MakeUrlRequest(API_USER_REMOVE_2FA_SETTING);
                // The user-side removal is sent as DELETE with requestData as its argument, while
                // AdminRemoveUserMFA below posts to a separate path.
                UserRemoveMFAResponse? result = Utils.SignedDataStrToObject<UserRemoveMFAResponse>(await CreateDeleteAsync(url, request));
                return result != null ? result : InvalidResponse<UserRemoveMFAResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<UserRemoveMFAResponse>();
                }
                return ExceptionResponse<UserRemoveMFAResponse>();
            }
        }

        /// <summary>
        /// Admin remove 2fa user - v1.1
        /// </summary>
        public async Task<AdminRemoveUserMFAResponse> AdminRemoveUserMFA(DataRequest.AdminRemoveUserMFARequest request)
        {
            try
            {
                string url = MakeUrlRequest(API_ADMIN_REMOVE_USER_MFA_SETTING);
                AdminRemoveUserMFAResponse? result = Utils.SignedDataStrToObject<AdminRemoveUserMFAResponse>(await CreatePostAsync(url, request));
                return result != null ? result : InvalidResponse<AdminRemoveUserMFAResponse>();
            }
            catch (Exception ex)
            {
                // IsAssignableFrom is checked against the runtime type of ex, so subclasses of
                // UnauthorizedAccessException also take this branch.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<AdminRemoveUserMFAResponse>();
                }
                return ExceptionResponse<AdminRemoveUserMFAResponse>();
            }
        }

        /// <summary>
        /// These endpoint paths are passed to MakeUrlRequest. Each one is read by exactly one
        /// method above, so editing a path retargets only that call.
        /// </summary>
        private readonly string API_SETTING_2FA = "MFA/Setting2FA";
        private readonly string API_REMOVE_2FA_SETTING = "MFA/Remove2FASetting";
        private readonly string API_CONFIRM_REMOVE_2FA_SETTING = "MFA/ConfirmRemove2FA";
        private readonly string API_USER_REMOVE_2FA_SETTING = "MFA/UserRemove2FASetting";
        private readonly string API_ADMIN_REMOVE_USER_MFA_SETTING = "MFA/AdminRemoveUserMFA";
    }
}
