/*
 * Reply to creating an object: a nullable Success flag and CreateObjectResult, without
 * BaseResponse's status.
 */
using RenriRia.DataModel.Result;

namespace RenriRia.DataModel.Response;

public class CreateObjectResponse
{
    public bool? Success { get; set; }
    public CreateObjectResult Data { get; set; } = null!;
}
