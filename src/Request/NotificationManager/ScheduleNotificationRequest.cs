using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.NotificationManager
{
    /// <summary>
    /// Schedules a notification for a given send time.
    /// </summary>
    public class ScheduleNotificationRequest
    {
        /// <summary>
        /// Nội dung thông báo
        /// </summary>
        [Required]
        public string Message { get; set; }

        /// <summary>
        /// Gửi đến user có email thuộc
        /// </summary>
        public List<string> ToSignatures { get; set; }
        /// <summary>
        /// Thời điểm gửi
        /// </summary>
        [Required]
        public long DateTime { get; set; }
        
        /// <summary>
        /// Gửi đến toàn bộ
        /// </summary>
        public bool? ToAll { get; set; } = false;
        /// <summary>
        /// Optional language; no default is set.
        /// </summary>
        public Language? Language { get; set; }

        [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    }
}
