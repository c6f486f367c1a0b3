/*
 * Data for a notification about an attachment extract, with recipients given as a signature list
 * or by ToAll; no field carries validation attributes.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class CreateNotiAttachmentExtractArgs
    {
        public int ExtractId { get; set; }
        public string Name { get; set; }
        public long OnDate { get; set; }
        public int Status { get; set; }
        public int ErrorFile { get; set; }
        public List<string> ToSignatures { get; set; }
        /// <summary>
        /// Defaults to false, while ToSignatures has no initializer and may be null.
        /// </summary>
        public bool? ToAll { get; set; } = false;
        public Language? Language { get; set; }
    }
}
