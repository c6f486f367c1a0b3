using System.Security.Cryptography;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args;

namespace RenriRiaTests;

[Collection("StandIn")]
public class UploadTests(StandInFixture fixture) : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty temporary
    /// folder.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("renriria-folder").FullName;
    /// <summary>
    /// A relative path, resolved against the current working directory. UploadFile is expected to
    /// store the file under this same relative key.
    /// </summary>
    private readonly string _workingFolderFile = Path.Combine($"renriria-file-{Guid.NewGuid():N}", "one.txt");

    /// <summary>
    /// Writes a file of the given bytes at this path under the test's folder.
    /// </summary>
    private byte[] Write(string relativePath, byte[] bytes)
    {
        var path = Path.Combine(_folder, relativePath);
        // Creates any parent folders a nested path needs, such as docs/deep.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllBytes(path, bytes);
        return bytes;
    }

    private void AssertStored(string key, byte[] bytes)
    {
        Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(fixture.Uploads, key)));
    }

    [Fact]
    public async Task UploadFolderStoresEveryFileButTheSkippedOneAtItsPath()
    {
        var note = Write("note.txt", "a note"u8.ToArray());
        var report = Write("docs/deep/report.csv", "1,2,3"u8.ToArray());
        // Just over one part (5 MiB), so it goes up in two parts.
        var large = Write("large.bin", RandomNumberGenerator.GetBytes(Consts.PartChunkSize + 1000));
        // Its .tmp extension puts it on the skip list below, so it should not be stored.
        Write("docs/scratch.tmp", "skip me"u8.ToArray());
        var client = await fixture.SignedIn();

        await client.Object.UploadFolder(new UploadFolderArgs().WithFolderPath(_folder)
            .WithSkipExtensions(new List<string> { ".tmp" }));

        AssertStored("note.txt", note);
        AssertStored("docs/deep/report.csv", report);
        AssertStored("large.bin", large);
        Assert.False(File.Exists(Path.Combine(fixture.Uploads, "docs/scratch.tmp")));
        // The skip list stays with its own args: a new one skips nothing.
        await client.Object.UploadFolder(new UploadFolderArgs().WithFolderPath(_folder));
        Assert.True(File.Exists(Path.Combine(fixture.Uploads, "docs/scratch.tmp")));
    }

    [Fact]
    public async Task UploadFolderWithParentAndIncludeFolderPutsBothBeforeThePath()
    {
        var report = Write("docs/report.csv", "4,5,6"u8.ToArray());
        var client = await fixture.SignedIn();

        await client.Object.UploadFolder(new UploadFolderArgs().WithFolderPath(_folder)
            .WithIncludeFolder(true).WithParentFolderName("batch"));

        // Example: for a test folder named renriria-folderABC, the key becomes
        // batch/renriria-folderABC/docs/report.csv. The parent name comes first, then the folder's
        // own name, then the file's path inside the folder.
        AssertStored($"batch/{Path.GetFileName(_folder)}/docs/report.csv", report);
    }

    [Fact]
    public async Task UploadFileStoresTheFileAtItsPathUnderTheWorkingFolder()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_workingFolderFile)!);
        File.WriteAllText(_workingFolderFile, "one file");
        var client = await fixture.SignedIn();

        await client.Object.UploadFile(new UploadFileArgs().WithFilePath(_workingFolderFile));

        // The stored key is the relative path exactly as it was passed to WithFilePath.
        AssertStored(_workingFolderFile, File.ReadAllBytes(_workingFolderFile));
        // A file that is not there fails each retry round (4 × 5 s), then the call throws.
        var missing = await Assert.ThrowsAsync<Exception>(() => client.Object.UploadFile(new UploadFileArgs().WithFilePath("no-such-file.txt")));
        // The error message ends with the path as the caller gave it.
        Assert.Equal("Upload failed: no-such-file.txt", missing.Message);
    }

    [Fact]
    public async Task UploadsWithoutTokenThrowBeforeSending()
    {
        var client = fixture.Client();

        // any.txt need not exist, because the missing token makes the call throw first.
        await Assert.ThrowsAsync<ArgumentException>(() => client.Object.UploadFile(new UploadFileArgs().WithFilePath("any.txt")));
        await Assert.ThrowsAsync<ArgumentException>(() => client.Object.UploadFolder(new UploadFolderArgs().WithFolderPath(_folder)));
    }

    public void Dispose()
    {
        Directory.Delete(_folder, true);
        // Only the UploadFile test creates this folder, so the other tests skip the delete.
        if (Directory.Exists(Path.GetDirectoryName(_workingFolderFile)))
        {
            Directory.Delete(Path.GetDirectoryName(_workingFolderFile)!, true);
        }
    }
}
