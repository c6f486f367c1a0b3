/*
 * Names the hash algorithms the helper library can select, as fixed numbered values.
 */
namespace CommonLibs.Helper;

internal enum HashType
{
    SHA1 = 0,
    SHA256 = 1,
    SHA384 = 2,
    SHA512 = 3,
    MD5 = 4
}
