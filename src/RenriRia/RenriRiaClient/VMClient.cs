/*
 * Each method converts its Args with ToRequest, runs the token check, and awaits a new VMService
 * built from the root client's config, returning the reply unchanged. The order is the same in all
 * five calls, so anything ToRequest raises comes before the sign-in check.
 */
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
        // Nothing is filled from the config here; every field goes as the Args hold it.
        var request = ToRequest<VMGroupsRequest>(args);
        TokenRequiredException();
        // A new service per call picks up the config as it stands at that moment.
        return await new VMService(_renriRiaClient.Config).VMGroups(request);
    }

    public async Task<VMGroupResponse> VMGroup(VMGroupArgs args)
    {
        var request = ToRequest<VMGroupRequest>(args);
        TokenRequiredException();
        return await new VMService(_renriRiaClient.Config).VMGroup(request);
    }

    public async Task<VMsResponse> VMs(VMsArgs args)
    {
        var request = ToRequest<VMsRequest>(args);
        TokenRequiredException();
        return await new VMService(_renriRiaClient.Config).VMs(request);
    }

    public async Task<VMInfoResponse> VMInfo(VMInfoArgs args)
    {
        var request = ToRequest<VMInfoRequest>(args);
        TokenRequiredException();
        return await new VMService(_renriRiaClient.Config).VMInfo(request);
    }

    public async Task<VirtualMachineAMIResponse> VirtualMachineAMI(VirtualMachineAMIArgs args)
    {
        var request = ToRequest<VirtualMachineAMIRequest>(args);
        TokenRequiredException();
        return await new VMService(_renriRiaClient.Config).VirtualMachineAMI(request);
    }
}
