using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.NotificationManager;

/// <summary>
/// Notification about a file import or upload.
/// </summary>
public class CreateNotiImportOrUploadRequest
{
    /// <summary>
    /// [Tên file] Tag: Name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// [Tên group] Tag: Group
    /// </summary>
    public int? GroupId { get; set; }

    /// <summary>
    /// [Thời điểm thêm vào]
    /// </summary>
    public long OnDate { get; set; }

    /// <summary>
    /// [Trạng thái] Tag: Result = 1|success, 0|false
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// [Loại ghi nhận] 1 | ImportFile, 2 | UploadFile
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// Gửi đến user
    /// </summary>
    public List<string> ToSignatures { get; set; } = new();

    /// <summary>
    /// Gửi đến toàn bộ
    /// </summary>
    public bool? ToAll { get; set; } = false;

    /// <summary>
    /// Optional language of the notification text.
    /// </summary>
    public Language? Language { get; set; }
}
