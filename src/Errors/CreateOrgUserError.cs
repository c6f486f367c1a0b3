/*
 * Has the same six property names as CreateOrgUserArgs, but declares every one a non-nullable
 * string.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CreateOrgUserError
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
    }
}
