using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.NotificationManager
{
    /// <summary>
    /// Notification raised when an extract finishes; no field carries a validation attribute.
    /// </summary>
    public class CreateNotiAttachmentExtractRequest
    {
        /// <summary>
        /// [Mã tra cứu trạng thái] ExtractId { Mã nội bộ PrilaVan }
        /// </summary>
        public int ExtractId { get; set; }

        /// <summary>
        /// [Tên trạng thái] Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// [Thời gian trạng thái] OnDate
        /// </summary>
        public long OnDate { get; set; }

        /// <summary>
        /// [Kết quả trạng thái] Status 1
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// [File có lỗi]  ErrorFile
        /// </summary>
        public int ErrorFile { get; set; }

        /// <summary>
        /// Gửi đến user có email thuộc
        /// </summary>
        public List<string> ToSignatures { get; set; }

        /// <summary>
        /// Gửi đến toàn bộ
        /// </summary>
        public bool? ToAll { get; set; } = false;
        
        /// <summary>
        /// Ngon ngữ
        /// Giá trị EN|VN
        /// </summary>
        public Language? Language { get; set; }
    }
}
