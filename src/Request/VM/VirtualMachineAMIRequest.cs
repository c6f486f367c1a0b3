/*
 * Its only field is skipped by the serializer, so JSON input leaves Sig null.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.VM;

public class VirtualMachineAMIRequest
{
    [JsonIgnore]
    public string Sig { get; set; } = null!;
}
