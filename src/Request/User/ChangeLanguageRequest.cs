/*
 * Language is a non-nullable enum, so omitting it yields the enum's zero member.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.User;

public class ChangeLanguageRequest
{
    public string DeviceId { get; set; } = null!;
    public Language Language { get; set; }
}
