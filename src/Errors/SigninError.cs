/*
 * Holds DeviceId, Email and Password strings plus a nullable SignUpType.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class SigninError
    {
        public string DeviceId { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string? SignUpType { get; set; }
    }
}
