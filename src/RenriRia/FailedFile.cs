namespace RenriRia;

/// <summary>
/// A file whose upload failed, kept for the next retry round.
/// </summary>
internal class FailedFile
{
    public string FilePath { get; }
    public string Key { get; }

    public FailedFile(string filePath, string key)
    {
        FilePath = filePath;
        Key = key;
    }
}
