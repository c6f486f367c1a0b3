/*
 * Renames a group by id under a client code.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class UpdateOrgGroupNameArgs
    {
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// An int, so Required never rejects it; an omitted id binds as 0.
        /// </summary>
        [Required]
        public int GroupId { get; set; }
        [Required]
        public string Name { get; set; }
    }
}
