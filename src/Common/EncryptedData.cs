/*
 * Holds two strings, K and D; GetDecryptedData passes them in that order to Utils.DecryptData and
 * returns its result as T.
 */
using RenriRia.Helper;

namespace RenriRia.DataModel.Common
{
    [Serializable]
    public class EncryptedData
    {
        public string? K { get; set; }
        public string? D { get; set; }

        public T GetDecryptedData<T>() where T : class
        {
            return Utils.DecryptData<T>(K, D);

        }
    }
}
