namespace RenriRia.DataModel.Result.Feedback
{
    public class CreateUserFeedbackResult
    {
        public class CreateUserFeedbackResultView
        {
        }
    }
}
