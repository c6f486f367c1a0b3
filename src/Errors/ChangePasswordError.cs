/*
 * Holds OldPassword, NewPassword and DeviceId as String values, with only DeviceId declared
 * non-nullable.
 */
using RenriRia.CommonTypes;
using Newtonsoft.Json;

namespace RenriRia.DataModel.Errors
{
    public class ChangePasswordError
    {
        public String? OldPassword { get; set; }
        public String? NewPassword { get; set; }
        public String DeviceId { get; set; }
    }
}
