/*
 * Data for a notification about an organization sign-up, wrapping the attachment payload with
 * recipients and language.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Request.NotificationManager;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class CreateNotiSignupOrgArgs
    {
        public NotiSignupOrgAttachment NotiSignupOrgAttachment { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so it stays non-null unless a body sets it to
        /// null.
        /// </summary>
        public List<string> ToSignatures { get; set; } = new List<string>();
        public bool? ToAll { get; set; } = false;
        public Language? Language { get; set; }
    }
}
