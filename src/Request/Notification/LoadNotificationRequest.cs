/*
 * Asks for one page of notifications. Type is 0 when unset, language is optional, and page size
 * falls back to Consts.PageSize.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Notification;

public class LoadNotificationRequest
{
    [Required] public int Page { get; set; }

    public short Type { get; set; }
    public Language? Language { get; set; }
    public int? PageSize { get; set; } = Consts.PageSize;
}
