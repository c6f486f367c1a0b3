/*
 * Nests CreateUserFeedbackData inside FeedbackModels, so callers name it
 * FeedbackModels.CreateUserFeedbackData; its nullable ids, dates and status stay null unless set.
 */
namespace RenriRia.DataModel.Models;

public class FeedbackModels
{
    public class CreateUserFeedbackData
    {
        public string Signature { get; set; }
        public int IdFeedback { get; set; }
        public string Content { get; set; }
        public int? CreatedById { get; set; }
        public long? CreatedDate { get; set; }
        public long? OnDate { get; set; }
        public short? Status { get; set; }
    }
}
