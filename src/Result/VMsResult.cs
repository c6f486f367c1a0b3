/*
 * Nests VMsResultView, a list of VMsResultData rows with a total count, and VMsResultData, one
 * machine row. Compared with VMInfoResult, VMsResultData adds Signature, VpcSig, AmiSig and
 * CurrencyName strings. It uses the Currency, VirtualMachineStatus and VirtualMachinePlatform
 * enums instead of raw bytes. CreateById and OnDate are internal, so they are hidden outside this
 * assembly.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result
{
    public class VMsResult
    {
        public class VMsResultView
        {
            /// <summary>
            /// Has no initialiser, so List is null until it is set.
            /// </summary>
            public List<VMsResultData> List
            {
                get; set;
            }
            public int TotalCount
            {
                get; set;
            }
        }
        public class VMsResultData
        {
            public int MachineId        
            {
                get; set;
            }
            public string Signature
            {
                get; set;
            }
            public int? GroupId
            {
                get; set;
            }
            public int? VpcId
            {
                get; set;
            }
            public string VpcSig
            {
                get; set;
            }
            public int? AmiId
            {
                get; set;
            }
            public string AmiSig
            {
                get; set;
            }
            public string Name
            {
                get; set;
            }
            public string Code
            {
                get; set;
            }
            public string InstanceType
            {
                get; set;
            }
            public string RegionCode
            {
                get; set;
            }
            public string Description
            {
                get; set;
            }
            public int? VCpu
            {
                get; set;
            }
            /// <summary>
            /// Named MemoryGB and GpuGB here, which differ in case from VMInfoResult's MemoryGb and
            /// GpuGb.
            /// </summary>
            public int? MemoryGB
            {
                get; set;
            }
            public int? GpuGB
            {
                get; set;
            }
            public decimal? CostPerHour
            {
                get; set;
            }
            /// <summary>
            /// A separate string, so nothing here keeps it in step with the Currency enum below.
            /// </summary>
            public string CurrencyName
            {
                get; set;
            }
            /// <summary>
            /// Defaults to Currency.USD. It is written fully qualified because, within this class,
            /// the simple name Currency also names this property.
            /// </summary>
            public Currency? Currency { get; set; } = RenriRia.CommonTypes.Enums.Currency.USD;
            /// <summary>
            /// Nullable enums, so a row may carry no status or no platform.
            /// </summary>
            public VirtualMachineStatus? Status
            {
                get; set;
            }
            public VirtualMachinePlatform? Platform
            {
                get; set;
            }
            /// <summary>
            /// Internal, so code outside this assembly cannot see CreateById or OnDate.
            /// </summary>
            internal int? CreateById
            {
                get; set;
            }
            internal long? OnDate
            {
                get; set;
            }
            public long? CreatedDate
            {
                get; set;
            }
        }
    }
}
