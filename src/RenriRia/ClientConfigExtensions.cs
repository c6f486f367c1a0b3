using RenriRia.Helper;
using System;
using System.Globalization;

namespace RenriRia
{
    /// <summary>
    /// Extensions for Client Config
    /// </summary>
    public static class ClientConfigExtensions
    {
        /// <summary>
        /// Set Endpoint for Client
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="endpoint"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithEndpoint(this IRenriRiaClient renriRiaClient, string endpoint)
        {
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            if (string.IsNullOrWhiteSpace(endpoint))
            {
                throw new ArgumentNullException(nameof(endpoint));
            }
            // Must run before the endpoint is stored: it may switch UseHttp and returns the scheme
            // prefix only when the endpoint has none.
            var endpointWithScheme = GetSchemeEndpoint(renriRiaClient, endpoint);
            // The prefix is empty when the caller already gave "http:" or "https:", so the
            // endpoint is never given two schemes.
            endpointWithScheme += endpoint;
            renriRiaClient.Config.Endpoint = endpointWithScheme;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with endpoint including Port
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="endpoint"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static IRenriRiaClient WithEndpoint(this IRenriRiaClient renriRiaClient, string endpoint, int port)
        {
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            if (string.IsNullOrWhiteSpace(endpoint))
            {
                throw new ArgumentNullException(nameof(endpoint));
            }
            // Valid TCP ports are 1 to 65535; zero and negative values are rejected before
            // anything is changed.
            if (port > 65535 || port < 1)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Port {0} is not a number between 1 and 65535", port), nameof(port));
            }
            endpoint = GetSchemeEndpoint(renriRiaClient, endpoint) + endpoint + ":" + port.ToString(CultureInfo.InvariantCulture);
            renriRiaClient.Config.Endpoint = endpoint;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with Token
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithToken(this IRenriRiaClient renriRiaClient, string token)
        {
            // Nullable is true, because some operations may not be required
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            // Null or empty tokens are accepted, because some operations need no token.
            renriRiaClient.Config.Token = token;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with Version
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithVersion(this IRenriRiaClient renriRiaClient, int version)
        {
            // Nullable is true, because some operations may not be required
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            // Any integer is accepted here; no range check is made.
            renriRiaClient.Config.Version = version;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with RefreshToken
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithRefreshToken(this IRenriRiaClient renriRiaClient, string refreshToken)
        {
            // Nullable is true, because some operations may not be required
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            renriRiaClient.Config.RefreshToken = refreshToken;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with SecretKey
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="secretKey"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithSecretKey(this IRenriRiaClient renriRiaClient, string secretKey)
        {
            // Nullable is true, because some operations may not be required
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            renriRiaClient.Config.SecretKey = secretKey;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with DeviceId
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithDeviceId(this IRenriRiaClient renriRiaClient, string deviceId)
        {
            // Nullable is true, because some operations may not be required
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            renriRiaClient.Config.DeviceId = deviceId;
            return renriRiaClient;
        }

        /// <summary>
        /// Return client with Client Code
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <param name="clientCode"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient WithClientCode(this IRenriRiaClient renriRiaClient, string clientCode)
        {
            // Nullable is true, because some operations may not be required
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            renriRiaClient.Config.ClientCode = clientCode;
            return renriRiaClient;
        }

        /// <summary>
        /// Build Client
        /// </summary>
        /// <param name="renriRiaClient"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IRenriRiaClient Build(this IRenriRiaClient renriRiaClient)
        {
            if (renriRiaClient == null)
            {
                throw new ArgumentNullException(nameof(renriRiaClient));
            }
            // Returns the same instance unchanged; this only closes the fluent chain after a null
            // check.
            return renriRiaClient;
        }
        internal static string GetSchemeEndpoint(IRenriRiaClient renriRiaClient, string endpoint)
        {
            string endpointWithScheme = "";
            // endpoint not include schema
            // http
            if (endpoint.StartsWith("http:", StringComparison.OrdinalIgnoreCase))
            {
                renriRiaClient.Config.UseHttp = true;
            }
            // https
            else if (endpoint.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
            {
                renriRiaClient.Config.UseHttp = false;
            }
            else
            {
                // Without an explicit scheme, the prefix follows whatever UseHttp was set to
                // before this call; the default is https.
                if (renriRiaClient.Config.UseHttp == true)
                {
                    endpointWithScheme += Utils.UrlEncode("http");
                }
                else
                {
                    endpointWithScheme += Utils.UrlEncode("https");
                }
                endpointWithScheme += "://";
            }
            return endpointWithScheme;
        }
    }
}
