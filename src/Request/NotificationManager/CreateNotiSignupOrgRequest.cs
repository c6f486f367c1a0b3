using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.NotificationManager;

/// <summary>
/// Organization details carried inside a signup notification.
/// </summary>
public class OrgInfo
{
    /// <summary>
    /// [Mã đinh danh tổ chức trong PrilaVan]
    /// </summary>
    public int? OrgId { get; set; }

    /// <summary>
    /// [Tên tổ chức của khách hàng] Name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// [Tên miền khách hàng]  Code
    /// </summary>
    public string Code { get; set; }


    /// <summary>
    /// [Múi giờ khách hàng] Timezone
    /// </summary>
    public int? TimeZone { get; set; }

    /// <summary>
    /// [Ngày đăng ký dịch vụ]
    /// </summary>
    public long? JoinedDate { get; set; }
}

/// <summary>
/// Attachment describing a new organization signup.
/// </summary>
public class NotiSignupOrgAttachment
{
    /// <summary>
    /// Tên miền khách hàng
    /// </summary>
    public string Domain { get; set; }

    /// <summary>
    /// Ngày khách hàng đăng ký
    /// </summary>
    public long OnDate { get; set; }

    /// <summary>
    /// Thông tin khách hàng
    /// </summary>
    public OrgInfo FullInfo { get; set; }
}

/// <summary>
/// Notification announcing an organization signup to chosen users or everyone.
/// </summary>
public class CreateNotiSignupOrgRequest
{
    /// <summary>
    /// Nội dung thông báo
    /// </summary>
    public NotiSignupOrgAttachment SignupOrgAttachment { get; set; }

    /// <summary>
    /// Gửi đến user có email thuộc
    /// </summary>
    public List<string> ToSignatures { get; set; }

    /// <summary>
    /// Gửi đến toàn bộ
    /// </summary>
    public bool? ToAll { get; set; } = false;

    public Language? Language { get; set; }
}
