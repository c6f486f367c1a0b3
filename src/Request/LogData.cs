/*
 * Encrypt and decrypt records hold identical optional Path and Total fields yet are unrelated
 * types; each exception subclass adds no members and differs only by type.
 */
namespace RenriRia.DataModel.Request;

public class LogEncryptData
{
    public string? Path { get; set; }
    public int? Total { get; set; }
}

public class LogExceptionEncryptData : LogEncryptData
{
}

public class LogDecryptData
{
    public string? Path { get; set; }
    public int? Total { get; set; }
}

public class LogExceptionDecryptData : LogDecryptData
{
}

public class LogTrackingData
{
    public string? FileName { get; set; }
    public string? Path { get; set; }
    public string? InvalidFiles { get; set; }
}
