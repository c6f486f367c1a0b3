// Stand-in of the RenriRia API server: user feedback.
using RenriRia.DataModel.Request.Feedback;
using RenriRia.DataModel.Result.Feedback;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesFeedback()
    {
        // Captcha tokens are accepted as given: a plain stand-in of the captcha service.
        Map<CreateUserFeedbackRequest>("POST", "Feedback/CreateUserFeedback", (request, caller) =>
        {
            var feedback = new CreateUserFeedbackResult.CreateUserFeedbackResultView
            {
                IdFeedback = State.NextId(),
                Signature = State.NewSig(),
                Content = request.Content,
                CreatedById = caller.Session?.Account.Id,
                CreatedDate = State.Now()
            };
            State.Feedbacks.Add(feedback);
            return Ok(feedback);
        }, open: true);
    }
}
