using RenriRia.DataModel.Request.VM;
using RenriRia.DataModel.Response.VM;
using RenriRia.Helper;

namespace RenriRia.Services
{
    /// <summary>
    /// Reads VM groups, VMs and machine images. Every call is a GET whose request goes in the query
    /// string (so the signatures travel there too), and returns the signed reply or one of the base
    /// class's invalid, unauthorized or error replies.
    /// </summary>
    internal class VMService : BaseService
    {
        private readonly string API_VM_GROUPS = "VM/VMGroups";
        private readonly string API_VM_GROUP = "VM/VMGroup";
        private readonly string API_VMS = "VM/VMs";
        private readonly string API_VM_INFO = "VM/VMInfo";
        private readonly string API_VIRTUAL_MACHINE_AMI = "VM/VirtualMachineAMI";

        internal VMService(IClientConfig config) : base(config) { }

        /// <summary>
        /// The VM groups that match the sent name, status and type; a null filter matches all.
        /// </summary>
        public async Task<VMGroupsResponse> VMGroups(VMGroupsRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_VM_GROUPS);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<VMGroupsResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<VMGroupsResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<VMGroupsResponse>();
                }
                return ExceptionResponse<VMGroupsResponse>();
            }
        }

        /// <summary>
        /// One VM group by signature.
        /// </summary>
        public async Task<VMGroupResponse> VMGroup(VMGroupRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_VM_GROUP);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<VMGroupResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<VMGroupResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<VMGroupResponse>();
                }
                return ExceptionResponse<VMGroupResponse>();
            }
        }

        /// <summary>
        /// The VMs of one group, filtered by name when one is sent.
        /// </summary>
        public async Task<VMsResponse> VMs(VMsRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_VMS);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<VMsResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<VMsResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<VMsResponse>();
                }
                return ExceptionResponse<VMsResponse>();
            }
        }

        /// <summary>
        /// One VM by signature.
        /// </summary>
        public async Task<VMInfoResponse> VMInfo(VMInfoRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_VM_INFO);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<VMInfoResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<VMInfoResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<VMInfoResponse>();
                }
                return ExceptionResponse<VMInfoResponse>();
            }
        }

        /// <summary>
        /// One machine image (AMI) by signature.
        /// </summary>
        public async Task<VirtualMachineAMIResponse> VirtualMachineAMI(VirtualMachineAMIRequest requestData)
        {
            try
            {
                var url = MakeUrlRequest(API_VIRTUAL_MACHINE_AMI);
                var response = await CreateGetAsync(url, requestData);
                var resObj = Utils.SignedDataStrToObject<VirtualMachineAMIResponse>(response);
                if (resObj != null) return resObj;
                return InvalidResponse<VirtualMachineAMIResponse>();
            }
            catch (Exception ex)
            {
                if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
                {
                    return UnauthorizedResponse<VirtualMachineAMIResponse>();
                }
                return ExceptionResponse<VirtualMachineAMIResponse>();
            }
        }
    }
}
