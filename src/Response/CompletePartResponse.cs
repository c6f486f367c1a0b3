/*
 * Reply to completing an upload part: a nullable Success flag and CompletePartResult, without
 * BaseResponse's status.
 */
using RenriRia.DataModel.Result;

namespace RenriRia.DataModel.Response;

public class CompletePartResponse
{
    public bool? Success { get; set; }
    public CompletePartResult Data { get; set; } = null!;
}
