/*
 * Type is nullable, so an absent value stays null; OnDate is a raw long and defaults to zero when
 * omitted.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request;

public class EventRequest : ServiceRequest
{
    public TrackingEventType? Type { get; set; }
    public string ClientCode { get; set; } = null!;
    public long OnDate { get; set; }
    public string Secret { get; set; } = null!;
}
