/*
 * Carries an optional Text string and a non-nullable Language enum value.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.Organization
{
    public class GetOrgLanguageResult
    {
        public string? Text { get; set; }
        public Language Language { get; set; }
    }
}
