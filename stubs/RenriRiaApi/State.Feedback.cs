// Stand-in of the RenriRia API server: the feedback it was sent.
using RenriRia.DataModel.Models;

namespace RenriRiaApi;

public partial class State
{
    public List<FeedbackModels.CreateUserFeedbackData> Feedbacks { get; } = new();
}
