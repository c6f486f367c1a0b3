/*
 * Holds a single Email string, null until assigned.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class RecoveryPasswordError
    {
        public string Email { get; set; }
    }
}
