using RenriRia.DataModel.Models;

namespace RenriRia.DataModel.Result.Feedback
{
    public class CreateUserFeedbackResult
    {
        /// <summary>
        /// The feedback as stored.
        /// </summary>
        public class CreateUserFeedbackResultView : FeedbackModels.CreateUserFeedbackData
        {
        }
    }
}
