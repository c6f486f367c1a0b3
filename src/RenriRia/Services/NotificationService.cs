/*
 * Sends notification requests to a remote API and turns the replies into typed response objects.
 * Each public method follows the same path: it passes one of the relative paths below to
 * MakeUrlRequest, sends the request object with the base class's POST, PUT or DELETE helper, and
 * parses the returned string with Utils.SignedDataStrToObject. A parse that yields null becomes
 * InvalidResponse's result. An exception raised inside the try becomes an unauthorized or a
 * generic error result instead of reaching the caller. The only shared state is the read-only
 * paths and the configuration handed to the base class, and the methods need no call order among
 * themselves.
 */
using RenriRia.DataModel.Request.Notification;
using RenriRia.DataModel.Response.Notification;
using RenriRia.Helper;
using System;
using System.Threading.Tasks;

namespace RenriRia.Services
{
    internal class NotificationService : BaseService, INotificationService
    {
        /// <summary>
        /// Relative endpoint paths, one per public method; each is handed to MakeUrlRequest rather
        /// than used as a full URL.
        /// </summary>
        private readonly string API_LOAD_NOTIFICATIONS = "Noti/LoadNotifications";
        private readonly string API_SEEN_NOTIFICATION = "Noti/SeenNotification";
        private readonly string API_SEEN_All_NOTIFICATION = "Noti/SeenAllNotification";
        private readonly string API_CONFIG_NOTIFICATION = "Noti/Config";
        private readonly string API_GET_NOTIFICATION = "Noti/GetNotification";
        private readonly string API_DELETE_NOTIFICATION = "Noti/DeleteNotification";

        /// <summary>
        /// The configuration goes straight to BaseService; this class keeps no field of its own for
        /// it.
        /// </summary>
        internal NotificationService(IClientConfig config) : base(config)
        {

        }
        /// <summary>
        /// Sends the config request by POST. A null from Utils.SignedDataStrToObject is replaced by
        /// InvalidResponse's result, so server data is returned only when the parse produced an
        /// object.
        /// </summary>
        public async Task<LoadNotificationConfigResponse?> LoadConfig(LoadNotificationConfigRequest requestData)
        {
            try
            {
                string url = MakeUrlRequest(API_CONFIG_NOTIFICATION);
                string res = await CreatePostAsync(url, requestData);
                var response = Utils.SignedDataStrToObject<LoadNotificationConfigResponse>(res);
                if (response != null)
                {
                    return response;
                }
                else
                {
                    return InvalidResponse<LoadNotificationConfigResponse>();
                }
            }
            catch (Exception e)
            {
                // This matches when the caught exception's runtime type is
                // UnauthorizedAccessException or a type derived from it; any other exception
                // becomes the generic error result. Nothing is rethrown, so callers always get a
                // result object rather than an exception.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(e.GetType()))
                    return UnauthorizedResponse<LoadNotificationConfigResponse>();
                else
                    return ExceptionResponse<LoadNotificationConfigResponse>();
            }
        }
        /// <summary>
        /// Loads notifications through the same POST, parse and null-fallback sequence as
        /// LoadConfig; only the path and the response type differ.
        /// </summary>
        public async Task<LoadNotificationResponse?> LoadNotifications(LoadNotificationRequest requestData)
        {
            try
            {
                string url = MakeUrlRequest(API_LOAD_NOTIFICATIONS);
                string res = await CreatePostAsync(url, requestData);
                var response = Utils.SignedDataStrToObject<LoadNotificationResponse>(res);
                if (response != null)
                {
                    return response;
                }
                else
                {
                    return InvalidResponse<LoadNotificationResponse>();
                }
            }
            catch (Exception e)
            {
                // Same exception mapping as LoadConfig, keeping access failures apart from every
                // other error so callers can tell them apart by the result they get.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(e.GetType()))
                    return UnauthorizedResponse<LoadNotificationResponse>();
                else
                    return ExceptionResponse<LoadNotificationResponse>();
            }
        }
        /// <summary>
        /// Sent with PUT rather than POST; parsing and the null and exception fallbacks match the
        /// other methods.
        /// </summary>
        public async Task<SeenNotificationResponse?> SeenNotification(SeenNotificationRequest requestData)
        {
            try
            {
                string url = MakeUrlRequest(API_SEEN_NOTIFICATION);
                string res = await CreatePutAsync(url, requestData);
                var response = Utils.SignedDataStrToObject<SeenNotificationResponse>(res);
                if (response != null)
                {
                    return response;
                }
                else
                {
                    return InvalidResponse<SeenNotificationResponse>();
                }
            }
            catch (Exception e)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(e.GetType()))
                    return UnauthorizedResponse<SeenNotificationResponse>();
                else
                    return ExceptionResponse<SeenNotificationResponse>();
            }
        }
        /// <summary>
        /// Also sent with PUT, to its own path, and parsed the same way; a null parse gives
        /// InvalidResponse's result typed as SeenAllNotificationResponse.
        /// </summary>
        public async Task<SeenAllNotificationResponse?> SeenAllNotification(SeenAllNotificationRequest requestData)
        {
            try
            {
                string url = MakeUrlRequest(API_SEEN_All_NOTIFICATION);
                string res = await CreatePutAsync(url, requestData);
                var response = Utils.SignedDataStrToObject<SeenAllNotificationResponse>(res);
                if (response != null)
                {
                    return response;
                }
                else
                {
                    return InvalidResponse<SeenAllNotificationResponse>();
                }
            }
            catch (Exception e)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(e.GetType()))
                    return UnauthorizedResponse<SeenAllNotificationResponse>();
                else
                    return ExceptionResponse<SeenAllNotificationResponse>();
            }
        }
        /// <summary>
        /// Fetches through POST, like LoadNotifications, so the request object goes to
        /// CreatePostAsync as is; the reply is parsed and null-checked as in the other methods.
        /// </summary>
        public async Task<GetNotificationResponse?> GetNotification(GetNotificationRequest requestData)
        {
            try
            {
                string url = MakeUrlRequest(API_GET_NOTIFICATION);
                string res = await CreatePostAsync(url, requestData);
                var response = Utils.SignedDataStrToObject<GetNotificationResponse>(res);
                if (response != null)
                {
                    return response;
                }
                else
                {
                    return InvalidResponse<GetNotificationResponse>();
                }
            }
            catch (Exception e)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(e.GetType()))
                    return UnauthorizedResponse<GetNotificationResponse>();
                else
                    return ExceptionResponse<GetNotificationResponse>();
            }
        }
        /// <summary>
        /// The only method that uses CreateDeleteAsync; the request object is passed to it as for
        /// the other verbs, and the reply is parsed and checked the same way.
        /// </summary>
        public async Task<DeleteNotificationResponse?> DeleteNotification(DeleteNotificationRequest requestData)
        {
            try
            {
                string url = MakeUrlRequest(API_DELETE_NOTIFICATION);
                string res = await CreateDeleteAsync(url, requestData);
                var response = Utils.SignedDataStrToObject<DeleteNotificationResponse>(res);
                if (response != null)
                {
                    return response;
                }
                else
                {
                    return InvalidResponse<DeleteNotificationResponse>();
                }
            }
            catch (Exception e)
            {
                // Any exception that is not an UnauthorizedAccessException or derived from one,
                // including one raised while parsing the reply, ends here as ExceptionResponse's
                // result.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(e.GetType()))
                    return UnauthorizedResponse<DeleteNotificationResponse>();
                else
                    return ExceptionResponse<DeleteNotificationResponse>();
            }
        }
    }
}
