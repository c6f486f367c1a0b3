// Stand-in of the RenriRia API server: the VM groups, VMs and machine images (AMIs) of its seed
// file's "VM" section. No call creates them.
using Newtonsoft.Json.Linq;
using RenriRia.DataModel.Result;
using RenriRia.DataModel.Result.VM;

namespace RenriRiaApi;

/// <summary>
/// A VM group; the library's record of it carries no signature, so the signature is kept beside it.
/// </summary>
public class VMGroup
{
    public string Sig { get; set; } = "";
    public VMGroupResult Result { get; set; } = null!;
}

public class VM
{
    public string Sig { get; set; } = "";
    public string? AmiSig { get; set; }
    public VMInfoResult Result { get; set; } = null!;

    /// <summary>
    /// The VM as a row of a group's VM list.
    /// </summary>
    public VMsResult.VMsResultData Row() => new()
    {
        MachineId = Result.MachineId, Signature = Sig, GroupId = Result.GroupId, AmiId = Result.AmiId, AmiSig = AmiSig,
        Name = Result.Name, Code = Result.Code, InstanceType = Result.InstanceType, RegionCode = Result.RegionCode,
        Description = Result.Description, VCpu = Result.VCpu, MemoryGB = Result.MemoryGb, GpuGB = Result.GpuGb,
        CostPerHour = Result.CostPerHour, Currency = (RenriRia.CommonTypes.Enums.Currency?)Result.Currency,
        CurrencyName = ((RenriRia.CommonTypes.Enums.Currency?)Result.Currency)?.ToString(),
        Status = (RenriRia.CommonTypes.Enums.VirtualMachineStatus)Result.Status,
        Platform = (RenriRia.CommonTypes.Enums.VirtualMachinePlatform?)Result.Platform, CreatedDate = Result.CreatedDate,
    };
}

public class AMI
{
    public string Sig { get; set; } = "";
    public VirtualMachineAMIResult Result { get; set; } = null!;
}

/// <summary>
/// The seeded groups, VMs and AMIs, with ids given as they are read.
/// </summary>
public class VMCatalog
{
    public List<VMGroup> Groups { get; } = new();
    public List<VM> VMs { get; } = new();
    public List<AMI> AMIs { get; } = new();

    public VMCatalog(JToken seed, State state)
    {
        foreach (var ami in seed["AMIs"]!)
        {
            var result = ami.ToObject<VirtualMachineAMIResult>()!;
            result.Id = state.NextId();
            AMIs.Add(new AMI { Sig = (string)ami["Sig"]!, Result = result });
        }
        foreach (var group in seed["Groups"]!)
        {
            var result = group.ToObject<VMGroupResult>()!;
            result.GroupId = state.NextId();
            Groups.Add(new VMGroup { Sig = (string)group["Sig"]!, Result = result });
            foreach (var vm in group["VMs"]!)
            {
                var info = vm.ToObject<VMInfoResult>()!;
                info.MachineId = state.NextId();
                info.GroupId = result.GroupId;
                info.AmiId = AMI((string?)vm["AmiSig"]).Result.Id;
                VMs.Add(new VM { Sig = (string)vm["Sig"]!, AmiSig = (string?)vm["AmiSig"], Result = info });
            }
        }
    }

    /// <summary>
    /// The group of this signature, and of this status when one is given.
    /// </summary>
    public VMGroup Group(string? sig, byte? status = null) =>
        Groups.FirstOrDefault(g => g.Sig == sig && (status == null || g.Result.Status == status)) ?? throw new Refused("Unknown VM group");

    public VM VM(string? sig, byte? status = null) =>
        VMs.FirstOrDefault(v => v.Sig == sig && (status == null || v.Result.Status == status)) ?? throw new Refused("Unknown VM");

    public AMI AMI(string? sig) => AMIs.FirstOrDefault(a => a.Sig == sig) ?? throw new Refused("Unknown AMI");
}

public partial class State
{
    private VMCatalog? _vmCatalog;

    /// <summary>
    /// Read at first use, as the seed's other sections are read in State's constructor.
    /// </summary>
    public VMCatalog VMCatalog => _vmCatalog ??= new VMCatalog(Seed["VM"]!, this);
}
