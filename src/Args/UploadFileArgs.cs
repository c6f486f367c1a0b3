/*
 * Holds one FilePath that starts as an empty string; WithFilePath sets it and returns the same
 * instance so calls can chain.
 */
namespace RenriRia.DataModel.Args
{
    public class UploadFileArgs
    {
        public string FilePath { get; set; }
        public UploadFileArgs()
        {
            FilePath = string.Empty;
        }
        public UploadFileArgs WithFilePath(string filePath)
        {
            FilePath = filePath;
            return this;
        }
    }
}
