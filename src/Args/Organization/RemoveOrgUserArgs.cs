/*
 * Two list-only request bodies; in each, Required rejects a null list but accepts an empty one.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class RemoveOrgUserNotiArgs
    {
        [Required]
        public List<string> Signatures { get; set; }
    }

    public class RemoveOrgUserArgs
    {
        [Required]
        public List<string> UserSigs { get; set; }
    }
}
