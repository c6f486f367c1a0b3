/*
 * Holds Message and ToSignatures strings and a long named DateTime, which starts at 0.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class ScheduleNotificationError
    {
        public string Message { get; set; }
        public string ToSignatures { get; set; }
        public long DateTime { get; set; }
    }
}
