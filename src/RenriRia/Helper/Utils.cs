using RenriRia.CommonTypes;
using RenriRia.DataModel.Common;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;

namespace RenriRia.Helper
{
    /// <summary>
    /// JSON, encryption and signature helpers of the wire format: a request body is AES-CBC under a
    /// random key that travels RSA-OAEP-encrypted; a reply is JSON with an RSA-SHA256 signature.
    /// </summary>
    internal static class Utils
    {
        private const string Alphanumeric = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private const int IVLength = 16;

        internal static string RandomString(int length)
        {
            return RandomNumberGenerator.GetString(Alphanumeric, length);
        }

        internal static string Obj2Json<T>(T data, bool indented)
        {
            return JsonConvert.SerializeObject(data, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Null when the text is not JSON of T.
        /// </summary>
        internal static T? Json2Obj<T>(string json) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        internal static EncryptedData EncryptData(string key, string text)
        {
            using var aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes(key);
            var iv = RandomNumberGenerator.GetBytes(IVLength);
            var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv);
            using var rsa = RSA.Create();
            rsa.ImportFromPem(Settings.RSAPublicCert);
            return new EncryptedData
            {
                D = Convert.ToBase64String(iv.Concat(cipher).ToArray()),
                K = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(key), RSAEncryptionPadding.OaepSHA256)),
            };
        }

        internal static T DecryptData<T>(string? k, string? d) where T : class
        {
            using var rsa = RSA.Create();
            rsa.ImportFromPem(Settings.RSAPrivateCert);
            using var aes = Aes.Create();
            aes.Key = rsa.Decrypt(Convert.FromBase64String(k ?? ""), RSAEncryptionPadding.OaepSHA256);
            var data = Convert.FromBase64String(d ?? "");
            var text = Encoding.UTF8.GetString(aes.DecryptCbc(data[IVLength..], data[..IVLength]));
            return JsonConvert.DeserializeObject<T>(text)!;
        }

        /// <summary>
        /// D as T when S is the server's signature of D, else null.
        /// </summary>
        internal static T? SignedDataStrToObject<T>(string text) where T : class
        {
            try
            {
                var signed = JsonConvert.DeserializeObject<SignedData>(text);
                if (signed?.D == null || signed.S == null)
                {
                    return null;
                }
                using var rsa = RSA.Create();
                rsa.ImportFromPem(Settings.RSAPublicCert);
                if (!rsa.VerifyData(Encoding.UTF8.GetBytes(signed.D), Convert.FromBase64String(signed.S), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<T>(signed.D);
            }
            catch (Exception e) when (e is JsonException || e is FormatException || e is CryptographicException)
            {
                return null;
            }
        }

        internal static string UrlEncode(string text)
        {
            return Uri.EscapeDataString(text);
        }

        /// <summary>
        /// The object key: the file's path under the folder with '/' separators, under the folder's
        /// own name when includeFolder is set, and under parentFolderName when one is given.
        /// </summary>
        internal static string GenerateKey(string filePath, bool includeFolder, string parentFolderName, string folderPath)
        {
            var key = Path.GetRelativePath(folderPath, filePath);
            var folderName = Path.GetFileName(Path.TrimEndingDirectorySeparator(Path.GetFullPath(folderPath)));
            if (includeFolder && folderPath != ".")
            {
                key = Path.Combine(folderName, key);
            }
            if (!string.IsNullOrWhiteSpace(parentFolderName))
            {
                key = Path.Combine(parentFolderName, key);
            }
            return key.Replace(Path.DirectorySeparatorChar, '/');
        }
    }
}
