/*
 * These are the sign-up fields that AccountClient.Signup maps into a SignupRequest, which then
 * gets the config's DeviceId. Phone and UserPlatform may be null. Name, FirstName and LastName
 * carry no Required attribute.
 */
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    /// <summary>
    /// Email, Password and ClientCode must be non-empty.
    /// </summary>
    public class SignupArgs
    {
        [Required]
        public string Email { get; set; }
        [Required]
        public string Password { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string? Phone { get; set; }
        public UserPlatform? UserPlatform { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
