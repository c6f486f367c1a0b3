using RenriRia.CommonTypes;
using RenriRia.Exceptions;
using RenriRia.Helper;
using System;

namespace RenriRia
{
    /// <summary>
    /// Client configuration which implements IClientConfig.
    /// </summary>
    public class ClientConfig : IClientConfig
    {
        private string _token;
        private string _refreshToken;
        private string _secretKey;
        private string _deviceId;
        private string _clientCode;
        private string _region;
        private bool _useHttp;
        /// <summary>
        /// Starts at the library default, so a config without WithEndpoint still has a target.
        /// </summary>
        private string _endpoint = Settings.DefaultEndPoint;
        private int _version = Consts.DefaultVersion;

        /// <summary>
        /// Endpoint to do request to RenriRia endpoint
        /// </summary>
        public string Endpoint
        {
            get => _endpoint;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    try
                    {
                        // Constructing the Uri only validates the value; a malformed URL throws
                        // UriFormatException, which is rethrown as InvalidEndpointException.
                        new Uri(value).PathAndQuery.ToString();
                        value = value.TrimEnd('/', '\\');
                    }
                    catch (UriFormatException)
                    {
                        throw new InvalidEndpointException("Value for ServiceURL is not a valid URL: " + value);
                    }
                }
                // Null or empty values skip validation and are stored as given, replacing the
                // default endpoint.
                _endpoint = value;
            }
        }

        /// <summary>
        /// Gets and sets the Token for request.
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Gets and sets the RefreshToken for request.
        /// </summary>
        public string RefreshToken
        {
            get { return _refreshToken; }
            set { _refreshToken = value; }
        }

        /// <summary>
        /// Gets and sets the secret key for strong auth requests.
        /// </summary>
        public string SecretKey
        {
            get { return _secretKey; }
            set { _secretKey = value; }
        }

        /// <summary>
        /// Gets and sets the DeviceId for request.
        /// </summary>
        public string DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        /// <summary>
        /// Gets and sets the client code for request.
        /// </summary>
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        /// <summary>
        /// Gets and sets the Version for request.
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Gets and sets the Region for request.
        /// </summary>
        private string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        /// <summary>
        /// Determine using Http or Https
        /// </summary>
        /// <remarks>
        /// Default is false (https)
        /// </remarks>
        public bool UseHttp
        {
            get { return _useHttp; }
            set { _useHttp = value; }
        }
    }
}
