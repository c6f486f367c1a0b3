/*
 * Holds two strings, D and S, plus an untyped Data object, and is marked Serializable.
 */
namespace RenriRia.DataModel.Common
{
    [Serializable]
    public class SignedData
    {
        public string? D { get; set; }
        public string? S { get; set; }
        public object? Data { get; set; }
    }
}
