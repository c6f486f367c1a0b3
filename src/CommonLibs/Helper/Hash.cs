/*
 * Turns strings into lowercase hex digests using MD5 or a chosen SHA algorithm, optionally cut to
 * a maximum length. The list and single-string overloads both end up in the algorithm-selecting
 * overload with MD5, so their output is always MD5 hex.
 */
using System.Security.Cryptography;
using System.Text;
using System;

namespace CommonLibs.Helper
{
    internal static class Hash
    {
        /// <summary>
        /// Each item's 32-character MD5 hex is appended with no separator, so two inputs give 64
        /// characters and an empty list gives "". The inner call binds to the single-string
        /// overload, not back to this one.
        /// </summary>
        public static string MakeHash(params string[] list)
        {
            string hash = "";

            for(int i = 0; i < list.Length; i++)
                hash += MakeHash(list[i]);

            return hash;
        }

        public static string MakeHash(string input, int? maxSize = null) {
            // MD5 is hashed here without a limit; truncation happens only in the check below.
            string hash = MakeHash(input, HashType.MD5);

            if (maxSize.HasValue && hash.Length > maxSize.Value)
                return hash.Substring(0, maxSize.Value);

            return hash;
        }

        public static string MakeHash(string input, HashType hashtype, int? maxSize = null) {
            // Only the space character is stripped, so "a b" and "ab" hash the same. A null input
            // throws here.
            input = input.Replace(" ", "");

            byte[] data;
            string hash = string.Empty;

            // A HashType value with no case leaves hash as "".
            switch (hashtype) {
			 case HashType.MD5:
                    data = new UTF8Encoding().GetBytes(input);    
                    data = ((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(data); 
                    hash = Convert.ToHexString(data).Replace("-", "").ToLower();
                    break;
                case HashType.SHA1:
                    data = Encoding.UTF8.GetBytes(input);                     
                    SHA1CryptoServiceProvider sha1Hash = new SHA1CryptoServiceProvider(); 
                    sha1Hash.ComputeHash(data); 
                    // Hash must be read before Clear, which disposes the instance.
                    data = sha1Hash.Hash; 
                    sha1Hash.Clear();
                    hash = Convert.ToHexString(data).Replace("-", "").ToLower();
                    break;                            
                case HashType.SHA256:
                    data = Encoding.UTF8.GetBytes(input);                     
                    SHA256Managed sha256Hash = new SHA256Managed(); 
                    sha256Hash.ComputeHash(data); 
                    data = sha256Hash.Hash; 
                    sha256Hash.Clear();
                    hash = Convert.ToHexString(data).Replace("-", "").ToLower();
                    break;
                case HashType.SHA384:
                    data = Encoding.UTF8.GetBytes(input); 
                    SHA384Managed sha384Hash = new SHA384Managed(); 
                    sha384Hash.ComputeHash(data); 
                    data = sha384Hash.Hash; 
                    sha384Hash.Clear();
                    hash = Convert.ToHexString(data).Replace("-", "").ToLower();
                    break;
                case HashType.SHA512:
                    data = Encoding.UTF8.GetBytes(input);                     
                    SHA512Managed sha512Hash = new SHA512Managed();
                    sha512Hash.ComputeHash(data); 
                    data = sha512Hash.Hash; 
                    sha512Hash.Clear();
                    hash = Convert.ToHexString(data).Replace("-", "").ToLower();
                    break;
            }

            // With maxSize 8 the first 8 hex characters are returned, and 0 gives "". A negative
            // value makes Substring throw.
            if (maxSize.HasValue && hash.Length > maxSize.Value)
                return hash.Substring(0, maxSize.Value);

            return hash;
        }
    }
}
