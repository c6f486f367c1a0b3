/*
 * Pairs a DeviceId string with a non-nullable Language value.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.User
{
    public class ChangeLanguageArgs
    {
        public string DeviceId { get; set; }
        public Language Language { get; set; }
    }
}
