/*
 * Carries a page number, an optional language and a page size that is Consts.PageSize when not
 * sent.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Notification;

public class SeenAllNotificationRequest
{
    [Required] public int Page { get; set; }

    public Language? Language { get; set; }

    public int? PageSize { get; set; } = Consts.PageSize;
}
