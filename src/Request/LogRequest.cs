/*
 * Generic envelope whose Data can be any reference type; LogLevel is the
 * Microsoft.Extensions.Logging enum, and the non-nullable strings and Data stay null until set.
 */
using RenriRia.CommonTypes.Enums;
using Microsoft.Extensions.Logging;

namespace RenriRia.DataModel.Request;

public class LogRequest<T> where T : class
{
    public LogLevel LogLevel { get; set; }
    public LogType Type { get; set; }
    public T Data { get; set; } = null!;
    public long OnDate { get; set; }
    public string ClientCode { get; set; } = null!;
    public string Message { get; set; } = null!;
}
