/*
 * Same shape as VMGroupRequest: a Sig skipped by the serializer plus an optional
 * VirtualMachineStatus.
 */
using RenriRia.CommonTypes.Enums;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.VM;

public class VMInfoRequest
{
    [JsonIgnore]
    public string Sig { get; set; } = null!;

    public VirtualMachineStatus? Status { get; set; }
}
