/*
 * Key is null until assigned, and SizeBytes stays null when the input omits it.
 */
namespace RenriRia.DataModel.Request;

public class CreateObjectRequest : ServiceRequest
{
    public long? SizeBytes { get; set; }
    public string Key { get; set; } = null!;
}
