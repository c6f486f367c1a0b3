/*
 * Holds six nullable strings for one user's credentials and contact details; none has a default,
 * so unset ones stay null.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args.Organization
{
    public class CreateOrgUserArgs
    {
        public string? Email { get; set; }
        public string? Password { get; set; }
        public string? Name { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? Phone { get; set; }
    }
}
