/*
 * Carries an optional list of upload file extensions and a captcha flag that defaults to false.
 */
namespace RenriRia.DataModel.Result.Organization
{
    public class GetOrgAttributesResult
    {
        public List<string>? FileExtensionsUpload { get; set; } 
        public bool? EnableCaptcha { get; set; } = false;
    }
}
