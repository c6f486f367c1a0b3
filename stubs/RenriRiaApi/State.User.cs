// Stand-in of the RenriRia API server: what it keeps of a user's devices.
using RenriRia.CommonTypes.Enums;

namespace RenriRiaApi;

public partial class Account
{
    /// <summary>
    /// The language chosen on each of the user's devices, by DeviceId.
    /// </summary>
    public Dictionary<string, Language> DeviceLanguages { get; } = new();
}
