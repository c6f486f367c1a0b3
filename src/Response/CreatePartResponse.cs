/*
 * Nullable Success flag and CreatePartResult, whose presigned URL is for one part; no BaseResponse
 * status.
 */
using RenriRia.DataModel.Result;

namespace RenriRia.DataModel.Response;

public class CreatePartResponse
{
    public bool? Success { get; set; }
    public CreatePartResult Data { get; set; } = null!;
}
