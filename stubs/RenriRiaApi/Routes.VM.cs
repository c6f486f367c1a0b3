// Stand-in of the RenriRia API server: VM groups, VMs and machine images (AMIs), answered from
// its seed file and filtered by what is sent.
using RenriRia.DataModel.Request.VM;
using RenriRia.DataModel.Result;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesVM()
    {
        Map<VMGroupsRequest>("GET", "VM/VMGroups", (request, caller) => Ok(State.VMCatalog.Groups
            .Where(g => State.Matches(g.Result.GroupName, request.Name))
            .Where(g => request.Status == null || g.Result.Status == (byte)request.Status)
            .Where(g => request.Type == null || g.Result.Type == (byte)request.Type)
            .Select(g => g.Result).ToList()));
        Map<VMGroupRequest>("GET", "VM/VMGroup", (request, caller) => Ok(State.VMCatalog.Group(request.Sig, (byte?)request.Status).Result));
        Map<VMsRequest>("GET", "VM/VMs", (request, caller) =>
        {
            var groupId = State.VMCatalog.Group(request.GroupSig).Result.GroupId;
            var list = State.VMCatalog.VMs.Where(v => v.Result.GroupId == groupId && State.Matches(v.Result.Name, request.Name)).Select(v => v.Row()).ToList();
            return Ok(new VMsResult.VMsResultView { List = list, TotalCount = list.Count });
        });
        Map<VMInfoRequest>("GET", "VM/VMInfo", (request, caller) => Ok(State.VMCatalog.VM(request.Sig, (byte?)request.Status).Result));
        Map<VirtualMachineAMIRequest>("GET", "VM/VirtualMachineAMI", (request, caller) => Ok(State.VMCatalog.AMI(request.Sig).Result));
    }
}
