/*
 * Two internal classes, RequestToLog and ResponseToLog, that have no members.
 */
namespace RenriRia.DataModel.Tracing;

internal class RequestToLog
{
}

internal class ResponseToLog
{
}
