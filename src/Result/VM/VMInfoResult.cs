/*
 * Carries one machine row. It holds a machine id, optional group, VPC and AMI ids, an instance
 * type, code and name, hardware sizes and an hourly cost. It also holds a region, currency and
 * platform bytes, a creator and timestamps. Status is a non-nullable byte, while Currency and
 * Platform are nullable bytes.
 */
namespace RenriRia.DataModel.Result.VM
{
    public class VMInfoResult
    {
        public int MachineId { get; set; }

        public int? GroupId { get; set; }

        public int? VpcId { get; set; }

        public int? AmiId { get; set; }

        public string? InstanceType { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string? SearchName { get; set; }

        public string? Description { get; set; }

        public int? VCpu { get; set; }

        public int? MemoryGb { get; set; }

        public int? GpuGb { get; set; }

        /// <summary>
        /// A decimal, so the hourly cost keeps exact base-ten values.
        /// </summary>
        public decimal? CostPerHour { get; set; }

        public string? RegionCode { get; set; }

        public byte? Currency { get; set; }

        public int? CreateById { get; set; }

        public long? CreatedDate { get; set; }

        public long? OnDate { get; set; }

        public byte Status { get; set; }

        public byte? Platform { get; set; }
    }
}
