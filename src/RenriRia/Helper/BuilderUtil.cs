/*
 * Joins a config's Endpoint, Version and path into one request URL.
 */
namespace RenriRia.Helper
{
    internal static class BuilderUtil
    {
        /// <summary>
        /// {Endpoint}/api/v{Version}/{path}
        /// </summary>
        internal static string MakeUrlAPIRequest(IClientConfig config, string path)
        {
            return $"{config.Endpoint}/api/v{config.Version}/{path}";
        }
    }
}
