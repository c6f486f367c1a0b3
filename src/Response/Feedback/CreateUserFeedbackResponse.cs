/*
 * Data is the nested CreateUserFeedbackResultView type, not CreateUserFeedbackResult itself.
 */
using RenriRia.DataModel.Result.Feedback;

namespace RenriRia.DataModel.Response.Feedback;

public class CreateUserFeedbackResponse : BaseResponse
{
    public CreateUserFeedbackResult.CreateUserFeedbackResultView Data { get; set; } = null!;
}
