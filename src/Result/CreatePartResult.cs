/*
 * One presigned URL for uploading a single part; declared non-nullable but starts as null!.
 */
namespace RenriRia.DataModel.Result;

public class CreatePartResult
{
    public string PresignedURL { get; set; } = null!;
}
