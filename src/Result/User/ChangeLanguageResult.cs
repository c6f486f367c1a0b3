/*
 * Carries an AccessToken and RefreshToken string pair.
 */
namespace RenriRia.DataModel.Result.User
{
    public class ChangeLanguageResult
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}
