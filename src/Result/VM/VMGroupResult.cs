/*
 * Carries one group row: an id, a name, an optional search name and description, a creator id,
 * byte Type and Status codes, an optional Weight and two optional long timestamps.
 */
namespace RenriRia.DataModel.Result.VM
{
    public class VMGroupResult
    {
        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public string? SearchName { get; set; }

        public string? Description { get; set; }

        public int CreateById { get; set; }

        /// <summary>
        /// A raw byte, not an enum, so any value from 0 to 255 fits.
        /// </summary>
        public byte? Type { get; set; }

        public int? Weight { get; set; }

        public long? OnDate { get; set; }

        public long? CreatedDate { get; set; }

        public byte? Status { get; set; }
    }
}
