/*
 * Removes the users listed by signature from a group under a client code.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class RemoveOrgStaffFromGroupArgs
    {
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// GroupId is an int, so Required passes even when it is omitted and binds as 0.
        /// </summary>
        [Required]
        public int GroupId { get; set; }
        [Required]
        public List<string> UserSigs { get; set; }
    }
}
