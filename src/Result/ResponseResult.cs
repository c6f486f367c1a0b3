/*
 * Result type with no members; an instance carries no data at all.
 */
namespace RenriRia.DataModel.Result;

public class ResponseResult
{
}
