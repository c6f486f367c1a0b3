using RenriRia.DataModel.Args.Feedback;
using RenriRia.DataModel.Request.Feedback;
using RenriRia.DataModel.Response.Feedback;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// Feedback to the organization, through FeedbackService.
/// </summary>
public class FeedbackClient : BaseClient
{
    internal FeedbackClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    /// <summary>
    /// Sends feedback with its captcha tokens; needs no sign-in, and a signed-in sender is recorded.
    /// </summary>
    public async Task<CreateUserFeedbackResponse> CreateUserFeedback(CreateUserFeedbackArgs args)
    {
        var request = ToRequest<CreateUserFeedbackRequest>(args);
        return await new FeedbackService(_renriRiaClient.Config).CreateUserFeedback(request);
    }
}
