using RenriRia.DataModel.Args.VM;
using RenriRia.DataModel.Request.VM;
using RenriRia.DataModel.Response.VM;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// VM groups, VMs and machine images, through VMService; all behind sign-in.
/// </summary>
public class VMClient : BaseClient
{
    internal VMClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<VMGroupsResponse> VMGroups(VMGroupsArgs args)
    {
        TokenRequiredException();
        var request = ToRequest<VMGroupsRequest>(args);
        return await new VMService(_renriRiaClient.Config).VMGroups(request);
    }

    public async Task<VMGroupResponse> VMGroup(VMGroupArgs args)
    {
        TokenRequiredException();
        var request = ToRequest<VMGroupRequest>(args);
        return await new VMService(_renriRiaClient.Config).VMGroup(request);
    }

    public async Task<VMsResponse> VMs(VMsArgs args)
    {
        TokenRequiredException();
        var request = ToRequest<VMsRequest>(args);
        return await new VMService(_renriRiaClient.Config).VMs(request);
    }

    public async Task<VMInfoResponse> VMInfo(VMInfoArgs args)
    {
        TokenRequiredException();
        var request = ToRequest<VMInfoRequest>(args);
        return await new VMService(_renriRiaClient.Config).VMInfo(request);
    }

    public async Task<VirtualMachineAMIResponse> VirtualMachineAMI(VirtualMachineAMIArgs args)
    {
        TokenRequiredException();
        var request = ToRequest<VirtualMachineAMIRequest>(args);
        return await new VMService(_renriRiaClient.Config).VirtualMachineAMI(request);
    }
}
