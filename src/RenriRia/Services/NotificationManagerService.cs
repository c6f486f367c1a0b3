/*
 * Exposes notification-management endpoints as async calls that turn every outcome into a typed
 * response object. Each method resolves its path field through MakeUrlRequest, sends the request
 * with the inherited POST, PUT or DELETE helper, and converts the returned string with
 * Utils.SignedDataStrToObject, replacing a null result with an invalid response. The methods
 * follow two error styles. List and detail loads use the single-type-parameter factories and map
 * UnauthorizedAccessException to UnauthorizedResponse. Create, schedule, modify, delete and resend
 * calls use factories that also take an error type, pass the exception message along, and have no
 * separate unauthorized case.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Request.NotificationManager;
using RenriRia.DataModel.Response.NotificationManager;
using RenriRia.Helper;
using RenriRia.Interfaces;

using DataRequest = RenriRia.DataModel.Request.NotificationManager;
using DataResponse = RenriRia.DataModel.Response.NotificationManager;

namespace RenriRia.Services
{
    /// <summary>
    /// Implements INotificationManagerService on top of BaseService. Its own state is only the
    /// readonly endpoint path fields at the bottom, which every request reads and none writes.
    /// </summary>
    internal class NotificationManagerService : BaseService, INotificationManagerService
    {
        /// <summary>
        /// The config goes straight to BaseService; nothing else is done with it here.
        /// </summary>
        public NotificationManagerService(IClientConfig config) : base(config)
        {
        }

        /// <summary>
        /// Load Call API tải danh sách thông báo mà Org đã gửi - v1.1
        /// </summary>
        public async Task<LoadNotiSendByOrgResponse> LoadNotiSendByOrg(LoadNotiSendByOrgRequest requestData)
        {
            try
            {
                // API_LOAD_NOTI_SEND_BY_ORG is declared after the methods, but instance field
                // initializers run before the constructor body, so it is set before any call.
                var url = MakeUrlRequest(API_LOAD_NOTI_SEND_BY_ORG);
                // Awaiting inside the try means a faulted HTTP task lands in the catch below
                // instead of propagating to the caller.
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<LoadNotiSendByOrgResponse>(data);
                // When conversion yields null, InvalidResponse supplies the returned object, so
                // this branch does not hand back null.
                return result != null ? result : InvalidResponse<LoadNotiSendByOrgResponse>();
            }
            catch (Exception ex)
            {
                // Only an UnauthorizedAccessException produces the unauthorized response. Every
                // other failure gets the generic one.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadNotiSendByOrgResponse>();
                }
                return ExceptionResponse<LoadNotiSendByOrgResponse>();
            }

        }
        /// <summary>
        /// Call API tải danh sách lịch đã lập khi gửi thông báo tới Org - v1.1
        /// </summary>
        public async Task<LoadScheduleNotificationOrgResponse> LoadScheduleNotificationOrg(LoadScheduleNotificationOrgRequest requestData)
        {
            try
            {
                // This method has the same flow and the same unauthorized handling as
                // LoadNotiSendByOrg; only the path and the response type differ.
                var url = MakeUrlRequest(API_LOAD_SCHEDULE_NOTIFICATION_ORG);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<LoadScheduleNotificationOrgResponse>(data);
                return result != null ? result : InvalidResponse<LoadScheduleNotificationOrgResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<LoadScheduleNotificationOrgResponse>();
                }
                return ExceptionResponse<LoadScheduleNotificationOrgResponse>();
            }
        }
        /// <summary>
        /// Call API Tạo thông báo gửi tới Org - v1.1
        /// </summary>
        public async Task<CreateNotificationToOrgResponse> CreateNotificationToOrg(CreateNotificationToOrgRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_NOTIFICATION_TO_ORG);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateNotificationToOrgResponse>(data);
                // The second type argument makes CreateNotificationToOrgError the error type of
                // the invalid response, unlike the load methods above, which use the
                // single-argument form.
                return result != null ? result : InvalidResponse<CreateNotificationToOrgResponse, CreateNotificationToOrgError>();
            }
            catch (Exception ex)
            {
                // There is no UnauthorizedAccessException branch here. An authorization failure is
                // treated like any other exception, and ex.Message is passed into the response.
                return ExceptionResponse<CreateNotificationToOrgResponse, CreateNotificationToOrgError>(ex.Message);
            }
        }
        /// <summary>
        /// Call API Tạo lên lịch thông báo gửi đến Org - v1.1
        /// </summary>
        public async Task<CreateScheduleNotificationToOrgResponse> CreateScheduleNotificationToOrg(CreateScheduleNotificationToOrgRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_CREATE_SCHEDULE_NOTIFICATION_TO_ORG);
                // The request is posted like CreateNotificationToOrg; only the path, the response
                // type and the error type differ.
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateScheduleNotificationToOrgResponse>(data);
                return result != null ? result : InvalidResponse<CreateScheduleNotificationToOrgResponse, CreateScheduleNotificationToOrgError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<CreateScheduleNotificationToOrgResponse, CreateScheduleNotificationToOrgError>(ex.Message);
            }
        }
        /// <summary>
        /// Call API lên lịch gửi thông báo đến đối tượng nhất định trong Org - v1.1
        /// </summary>
        public async Task<ScheduleNotificationResponse> ScheduleNotification(ScheduleNotificationRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_SCHEDULE_NOTIFICATION);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<ScheduleNotificationResponse>(data);
                return result != null ? result : InvalidResponse<ScheduleNotificationResponse, ScheduleNotificationError>();
            }
            catch (Exception ex)
            {
                // Any exception, an unauthorized one included, becomes an error response built
                // from ex.Message.
                return ExceptionResponse<ScheduleNotificationResponse, ScheduleNotificationError>(ex.Message);
            }
        }
        /// <summary>
        /// Call API Sửa lịch thông báo gửi tới Org - v1.1
        /// </summary>
        public async Task<ModifyScheduleNotificationOrgResponse> ModifyScheduleNotificationOrg(ModifyScheduleNotificationOrgRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_MODIFY_SCHEDULE_NOTIFICATION_ORG);
                // ModifyScheduleNotificationOrg is the only method in this class that sends PUT.
                // The create and schedule calls use POST, and the two delete calls use DELETE.
                var data = await CreatePutAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<ModifyScheduleNotificationOrgResponse>(data);
                // The error type here is ModifyScheduleNotificationError, whose name lacks the Org
                // suffix carried by the response type, so rename the two separately.
                return result != null ? result : InvalidResponse<ModifyScheduleNotificationOrgResponse, ModifyScheduleNotificationError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<ModifyScheduleNotificationOrgResponse, ModifyScheduleNotificationError>(ex.Message);
            }
        }
        /// <summary>
        /// Org xóa thông báo mà Org đã gửi - v1.1
        /// </summary>
        public async Task<OrgDeleteNotificationResponse> OrgDeleteNotification(OrgDeleteNotificationRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_ORG_DELETE_NOTIFICATION);
                // MakeUrlRequest gets only the fixed path, so the only per-call input is
                // requestData, which is handed to CreateDeleteAsync.
                var data = await CreateDeleteAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<OrgDeleteNotificationResponse>(data);
                return result != null ? result : InvalidResponse<OrgDeleteNotificationResponse, OrgDeleteNotificationError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<OrgDeleteNotificationResponse, OrgDeleteNotificationError>(ex.Message);
            }
        }
        /// <summary>
        /// Call API Xóa lịch thông báo gửi tới Org - v1.1
        /// </summary>
        public async Task<DeleteScheduleNotificationOrgResponse> DeleteScheduleNotificationOrg(DeleteScheduleNotificationOrgRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_DELETE_SCHEDULE_NOTIFICATION_ORG);
                // This call uses DELETE like OrgDeleteNotification, but targets the schedule path
                // and has its own error type.
                var data = await CreateDeleteAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<DeleteScheduleNotificationOrgResponse>(data);
                return result != null ? result : InvalidResponse<DeleteScheduleNotificationOrgResponse, DeleteScheduleNotificationOrgError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<DeleteScheduleNotificationOrgResponse, DeleteScheduleNotificationOrgError>(ex.Message);
            }
        }

        /// <summary>
        /// Call API tạo thông báo tới tổ chức - v1.1
        /// </summary>
        internal async Task<CreateNotificationResponse> CreateNotification(CreateNotificationRequest requestData)
        {
            // CreateNotification is internal rather than public, so only code in the same assembly
            // can call it. It still follows the same POST, convert and error-typed fallback flow.
            try
            {
                var url = MakeUrlRequest(API_CREATE_NOTIFICATION);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateNotificationResponse>(data);
                return result != null ? result : InvalidResponse<CreateNotificationResponse, CreateNotificationError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<CreateNotificationResponse, CreateNotificationError>(ex.Message);
            }
        }

        /// <summary>
        /// Call API gửi lại thông báo đến những user chưa đọc - v1.1
        /// </summary>
        internal async Task<ResendNotificationToUnreadUserResponse> ResendNotificationToUnreadUser(ResendNotificationToUnreadUserRequest requestData)
        {
            try
            {
                // This method is also internal. It posts requestData to the resend path, and both
                // its null and exception fallbacks use ResendNotificationToUnreadUserError.
                var url = MakeUrlRequest(API_RESEND_NOTIFICATION_TO_UNREAD_USER);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<ResendNotificationToUnreadUserResponse>(data);
                return result != null ? result : InvalidResponse<ResendNotificationToUnreadUserResponse, ResendNotificationToUnreadUserError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<ResendNotificationToUnreadUserResponse, ResendNotificationToUnreadUserError>(ex.Message);
            }
        }

        /// <summary>
        /// Call API lẫy thông tin chi tiết của 1 thông báo - v1.1
        /// </summary>
        internal async Task<NotificationDetailResponse> NotificationDetail(NotificationDetailRequest requestData)
        {
            try
            {
                // NotificationDetail is internal, yet it uses the single-argument factories and
                // the unauthorized branch, matching the load methods rather than the other
                // internal calls.
                var url = MakeUrlRequest(API_NOTIFICATION_DETAIL);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<NotificationDetailResponse>(data);
                return result != null ? result : InvalidResponse<NotificationDetailResponse>();
            }
            catch (Exception ex)
            {
                // IsAssignableFrom is checked against the runtime type of ex, so subclasses of
                // UnauthorizedAccessException also produce the unauthorized response.
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<NotificationDetailResponse>();
                }
                return ExceptionResponse<NotificationDetailResponse>();

            }
        }

        /// <summary>
        /// Call API tải danh sách những người đã đọc được thông báo này - v1.1
        /// </summary>
        public async Task<ListUserReadNotificationResponse> ListUserReadNotification(ListUserReadNotificationRequest requestData)
        {
            try
            {
                // This path starts with UserManager rather than NotificationManager, even though
                // the method lives in this service. MakeUrlRequest receives it like any other
                // path.
                var url = MakeUrlRequest(API_LIST_USER_READ_NOTIFICATION);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<ListUserReadNotificationResponse>(data);
                return result != null ? result : InvalidResponse<ListUserReadNotificationResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ListUserReadNotificationResponse>();
                }
                return ExceptionResponse<ListUserReadNotificationResponse>();
            }
        }

        /// <summary>
        /// Call API tải danh sách những người chưa đọc thông báo này - v1.1
        /// </summary>
        public async Task<ListUserUnReadNotificationResponse> ListUserUnReadNotification(ListUserUnReadNotificationRequest requestData)
        {
            try
            {
                // This also uses a UserManager path. It mirrors ListUserReadNotification except
                // for the path and the request and response types.
                var url = MakeUrlRequest(API_LIST_USER_UN_READ_NOTIFICATION);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<ListUserUnReadNotificationResponse>(data);
                return result != null ? result : InvalidResponse<ListUserUnReadNotificationResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<ListUserUnReadNotificationResponse>();
                }
                return ExceptionResponse<ListUserUnReadNotificationResponse>();
            }
        }



        /// <summary>
        /// Thông báo cho org và user sub-account biết tài liệu của mình bị tách nội dung - v1.1
        /// </summary>
        public async Task<CreateNotiAttachmentExtractResponse> CreateNotiAttachmentExtract(CreateNotiAttachmentExtractRequest requestData)
        {
            try
            {
                // The request is posted and converted like the other create calls. Null and
                // exception fallbacks use CreateNotiAttachmentExtractError.
                var url = MakeUrlRequest(API_CREATE_NOTI_ATTACHMENT_EXTRACT);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateNotiAttachmentExtractResponse>(data);
                return result != null ? result : InvalidResponse<CreateNotiAttachmentExtractResponse, CreateNotiAttachmentExtractError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<CreateNotiAttachmentExtractResponse, CreateNotiAttachmentExtractError>(ex.Message);
            }
        }

        /// <summary>
        /// thông báo khi data từ bên thứ 3 cập nhật real time - v1.1
        /// </summary>
        public async Task<CreateNotiRealTimeDataUpdateResponse> CreateNotiRealTimeDataUpdate(CreateNotiRealTimeDataUpdateRequest requestData)
        {
            try
            {
                // This follows the same POST-and-convert flow, and the exception message is
                // carried into a CreateNotiRealTimeDataUpdateError-typed response.
                var url = MakeUrlRequest(API_CREATE_NOTI_REAL_TIME_DATA_UPDATE);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateNotiRealTimeDataUpdateResponse>(data);
                return result != null ? result : InvalidResponse<CreateNotiRealTimeDataUpdateResponse, CreateNotiRealTimeDataUpdateError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<CreateNotiRealTimeDataUpdateResponse, CreateNotiRealTimeDataUpdateError>(ex.Message);
            }
        }

        /// <summary>
        /// Tạo thông báo khi import or upload data - v1.1
        /// </summary>
        public async Task<CreateNotiImportOrUploadResponse> CreateNotiImportOrUploadData(CreateNotiImportOrUploadRequest requestData)
        {
            try
            {
                // The method is named CreateNotiImportOrUploadData, but its request, response and
                // error types drop the Data suffix; its path field keeps it.
                var url = MakeUrlRequest(API_CREATE_NOTI_IMPORT_OR_UPLOAD_DATA);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateNotiImportOrUploadResponse>(data);
                return result != null ? result : InvalidResponse<CreateNotiImportOrUploadResponse, CreateNotiImportOrUploadError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<CreateNotiImportOrUploadResponse, CreateNotiImportOrUploadError>(ex.Message);
            }
        }

        /// <summary>
        /// Tạo thông báo có tổ chức mới đăng ký sử dụng dịch vụ - v1.1
        /// </summary>
        public async Task<CreateNotiSignupOrgResponse> CreateNotiSignupOrg(CreateNotiSignupOrgRequest requestData)
        {
            try
            {
                // This is the last create call, with the same flow. Any exception, unauthorized or
                // not, becomes a CreateNotiSignupOrgError-typed response carrying ex.Message.
                var url = MakeUrlRequest(API_CREATE_NOTI_SIGNUP_ORG);
                var data = await CreatePostAsync(url, requestData);
                var result = Utils.SignedDataStrToObject<CreateNotiSignupOrgResponse>(data);
                return result != null ? result : InvalidResponse<CreateNotiSignupOrgResponse, CreateNotiSignupOrgError>();
            }
            catch (Exception ex)
            {
                return ExceptionResponse<CreateNotiSignupOrgResponse, CreateNotiSignupOrgError>(ex.Message);
            }
        }

        /// <summary>
        /// These endpoint paths are passed to MakeUrlRequest. Each one is read by exactly one
        /// method above, so editing a path retargets only that call.
        /// </summary>
        private readonly string API_LOAD_NOTI_SEND_BY_ORG = "NotificationManager/LoadNotiSendByOrg";
        private readonly string API_LOAD_SCHEDULE_NOTIFICATION_ORG = "NotificationManager/LoadScheduleNotificationOrg";
        private readonly string API_CREATE_NOTIFICATION_TO_ORG = "NotificationManager/CreateNotificationToOrg";
        private readonly string API_CREATE_SCHEDULE_NOTIFICATION_TO_ORG = "NotificationManager/CreateScheduleNotificationToOrg";
        private readonly string API_MODIFY_SCHEDULE_NOTIFICATION_ORG = "NotificationManager/ModifyScheduleNotificationOrg";
        private readonly string API_ORG_DELETE_NOTIFICATION = "NotificationManager/OrgDeleteNotification";
        private readonly string API_DELETE_SCHEDULE_NOTIFICATION_ORG = "NotificationManager/DeleteScheduleNotificationOrg";
        private readonly string API_CREATE_NOTIFICATION = "NotificationManager/CreateNotification";
        private readonly string API_SCHEDULE_NOTIFICATION = "NotificationManager/ScheduleNotification";
        private readonly string API_RESEND_NOTIFICATION_TO_UNREAD_USER = "NotificationManager/ResendNotificationToUnreadUser";
        private readonly string API_NOTIFICATION_DETAIL = "NotificationManager/NotificationDetail";
        private readonly string API_CREATE_NOTI_ATTACHMENT_EXTRACT = "NotificationManager/CreateNotiAttachmentExtract";
        private readonly string API_CREATE_NOTI_REAL_TIME_DATA_UPDATE = "NotificationManager/CreateNotiRealTimeDataUpdate";
        private readonly string API_CREATE_NOTI_IMPORT_OR_UPLOAD_DATA = "NotificationManager/CreateNotiImportOrUploadData";
        private readonly string API_CREATE_NOTI_SIGNUP_ORG = "NotificationManager/CreateNotiSignupOrg";
        /// <summary>
        /// The two user-list paths use the UserManager prefix, while every other path in this class
        /// uses NotificationManager.
        /// </summary>
        private readonly string API_LIST_USER_READ_NOTIFICATION = "UserManager/ListUserReadNotification";
        private readonly string API_LIST_USER_UN_READ_NOTIFICATION = "UserManager/ListUserUnReadNotification";
    }
}
