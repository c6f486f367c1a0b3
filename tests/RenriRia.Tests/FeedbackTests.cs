/*
 * Send one piece of user feedback through an anonymous client and check that the server both
 * echoes it and stores it, by reading its Feedbacks state.
 */
using System.Net;
using RenriRia.DataModel.Args.Feedback;

namespace RenriRiaTests;

[Collection("StandIn")]
public class FeedbackTests(StandInFixture fixture)
{
    [Fact]
    public async Task FeedbackSentComesBackStoredWithItsContent()
    {
        var response = await fixture.Client().Feedback.CreateUserFeedback(new CreateUserFeedbackArgs { CaptchaV2 = "v2", CaptchaV3 = "v3", Content = "The upload page is slow" });

        Assert.Equal(HttpStatusCode.OK, response.HttpStatusCode);
        Assert.Equal("The upload page is slow", response.Data.Content);
        // Matching on both IdFeedback and Content ties the stored record to this reply.
        Assert.Contains(fixture.StandIn.State.Feedbacks, f => f.IdFeedback == response.Data.IdFeedback && f.Content == response.Data.Content);
    }
}
