/*
 * Data for a notification about an upload or clone of data, naming the item, optional group,
 * status and type, with recipients by signature or ToAll.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.NotificationManager
{
    public class CreateNotiUploadOrCloneDataArgs
    {
        public string Name { get; set; }
        public int? GroupId { get; set; }
        public long OnDate { get; set; }
        public int Status { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// Begins empty, not null, when not supplied.
        /// </summary>
        public List<string> ToSignatures { get; set; } = new List<string>();
        public bool? ToAll { get; set; } = false;
        public Language? Language { get; set; }
    }
}
