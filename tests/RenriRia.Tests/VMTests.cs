using System.Net;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Args.VM;

namespace RenriRiaTests;

/// <summary>
/// VM groups, VMs and AMIs of the stand-in's seed file; the signatures are the seed's.
/// </summary>
[Collection("StandIn")]
public class VMTests(StandInFixture fixture)
{
    [Fact]
    public async Task GroupsOneGroupItsVMsOneVMAndItsAMIComeBackFiltered()
    {
        var vms = (await fixture.SignedIn()).VMs;

        // Together, the Active and AWS filters leave only the GPU group.
        var groups = await vms.VMGroups(new VMGroupsArgs { Status = VirtualMachineGroupStatus.Active, Type = VirtualMachineGroupType.AWS });
        var group = await vms.VMGroup(new VMGroupArgs { Sig = "vmgroup-gpu" });
        var list = await vms.VMs(new VMsArgs { GroupSig = "vmgroup-gpu", Name = "gpu" });
        // The first listed VM is "GPU small", whose seed code is GPU-S.
        var vm = await vms.VMInfo(new VMInfoArgs { Sig = list.Data.List[0].Signature, Status = VirtualMachineStatus.Active });
        var ami = await vms.VirtualMachineAMI(new VirtualMachineAMIArgs { Sig = list.Data.List[0].AmiSig });

        // The streamed desktops differ in type, the retired group in status; the CPU VM in name.
        Assert.Equal("GPU workstations", Assert.Single(groups.Data).GroupName);
        Assert.Equal(groups.Data[0].GroupId, group.Data.GroupId);
        Assert.Equal(new[] { "GPU small", "GPU large" }, list.Data.List.Select(v => v.Name));
        Assert.Equal(2, list.Data.TotalCount);
        Assert.Equal(("GPU-S", 16, group.Data.GroupId), (vm.Data.Code, vm.Data.MemoryGb, vm.Data.GroupId));
        // The AMI found by the VM's AmiSig has the same Id as the VM's AmiId.
        Assert.Equal((vm.Data.AmiId, "ami-0f1e2d3c4b5a69788"), (ami.Data.Id, ami.Data.AMiidCode));
    }

    [Fact]
    public async Task AnUnknownSigOrAStatusTheItemLacksIsRefused()
    {
        var vms = (await fixture.SignedIn()).VMs;

        // The retired group exists but is not Active, so the status filter makes the lookup fail
        // as an unknown group.
        var group = await vms.VMGroup(new VMGroupArgs { Sig = "vmgroup-retired", Status = VirtualMachineStatus.Active });
        var vm = await vms.VMInfo(new VMInfoArgs { Sig = "vm-none" });

        Assert.Equal((HttpStatusCode.BadRequest, "Unknown VM group"), (group.HttpStatusCode, group.Message));
        Assert.Equal((HttpStatusCode.BadRequest, "Unknown VM"), (vm.HttpStatusCode, vm.Message));
    }

    [Fact]
    public async Task WithoutATokenNothingIsSent()
    {
        // The client throws ArgumentException before sending anything.
        await Assert.ThrowsAsync<ArgumentException>(() => fixture.Client().VMs.VMGroups(new VMGroupsArgs()));
    }
}
