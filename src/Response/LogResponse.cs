/*
 * Reply type with no members, not even BaseResponse's status and message.
 */
namespace RenriRia.DataModel.Response;

public class LogResponse
{
}
