/*
 * Sig is skipped by the serializer and set in code; only the optional Status comes from JSON.
 */
using RenriRia.CommonTypes.Enums;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.VM;

public class VMGroupRequest
{
    [JsonIgnore]
    public string Sig { get; set; } = null!;

    public VirtualMachineStatus? Status { get; set; }
}
