/*
 * Posts a feedback request through the base class's encrypting POST helper, which retries up to
 * five times and refreshes the token on a 401. The reply is parsed with SignedDataStrToObject, and
 * failures are mapped to status-coded response objects.
 */
using RenriRia.DataModel.Response.Feedback;
using RenriRia.DataModel.Request.Feedback;
using RenriRia.Helper;
using System;
using System.Threading.Tasks;

namespace RenriRia.Services
{
  /// <summary>
  /// Unlike the other services, it implements no interface and exposes its method as public.
  /// </summary>
  internal class FeedbackService : BaseService
  {
    readonly string API_CREATE_USER_FEEDBACK = "Feedback/CreateUserFeedback";
    public FeedbackService(IClientConfig config) : base(config)
    {
    }
    public async Task<CreateUserFeedbackResponse> CreateUserFeedback(CreateUserFeedbackRequest request)
    {
      try
      {
        var url = MakeUrlRequest(API_CREATE_USER_FEEDBACK);
        string response = await CreatePostAsync(url, request);
        var dataObj = Utils.SignedDataStrToObject<CreateUserFeedbackResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<CreateUserFeedbackResponse>();
      }
      catch (Exception ex)
      {
        // Arrives only after five failed attempts, each of which may have tried a token refresh,
        // and becomes a 401 response; other failures become 500 with an empty message.
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<CreateUserFeedbackResponse>();
        }
        return ExceptionResponse<CreateUserFeedbackResponse>("");
      }
    }
  }

}
