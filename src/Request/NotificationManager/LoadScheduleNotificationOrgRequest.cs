using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.NotificationManager;

/// <summary>
/// Paged search of an organization's scheduled notifications.
/// </summary>
public class LoadScheduleNotificationOrgRequest
{
    /// <summary>
    /// Nội dung tìm kiếm
    /// </summary>
    [Required]
    public string Message { get; set; }

    /// <summary>
    /// Trang hiện tại
    /// </summary>
    [Required]
    public int Page { get; set; }

    /// <summary>
    /// Số phần tử hiển thị
    /// </summary>
    public int? PageSize { get; set; } = Consts.PageSize;

    public Language? Language { get; set; }
    /// <summary>
    /// ClientCode is optional and uncapped here.
    /// </summary>
    public string ClientCode { get; set; }
}
