using RenriRia.DataModel.Result.User;

namespace RenriRia.DataModel.Response.User;

/// <summary>
/// Response carrying the fresh tokens issued after a language change.
/// </summary>
public class ChangeLanguageResponse : BaseResponse
{
    public ChangeLanguageResult Data { get; set; } = null!;
}
