/*
 * Holds signup field strings; Email, Password and the three name fields are non-nullable, while
 * Phone and UserPlatform are nullable.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class SignupError
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string? Phone { get; set; }
        public string? UserPlatform { get; set; }
    }
}
