namespace RenriRia.DataModel.Result.Common
{
    /// <summary>
    /// The API server's version.
    /// </summary>
    public class GetVersionResult
    {
        public string Version { get; set; } = null!;
    }
}
