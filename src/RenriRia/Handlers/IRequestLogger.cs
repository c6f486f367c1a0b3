/*
 * Records a request, its response and the elapsed milliseconds as one entry.
 */
using RenriRia.DataModel.Tracing;
using Microsoft.Extensions.Logging;

namespace RenriRia.Handlers;

internal interface IRequestLogger
{
    void LogRequest(RequestToLog requestToLog, ResponseToLog responseToLog, double durationMs);
}
