/*
 * Holds ClientCode and UserSig as nullable strings, each null until assigned.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CheckRoleOrgUserError
    {
        public string? ClientCode { get; set; }
        public string? UserSig { get; set; }
    }
}
