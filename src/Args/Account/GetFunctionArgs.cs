/*
 * Single-flag request; Required cannot fail on a non-nullable bool, so an omitted AllowGrant reads
 * as false.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class GetFunctionArgs
    {
        [Required]
        public bool AllowGrant { get; set; }
    }
}
