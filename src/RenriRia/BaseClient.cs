using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace RenriRia
{
    /// <summary>
    /// Base Client use for others client
    /// </summary>
    public class BaseClient
    {
        /// <summary>
        /// All validators read the shared config at call time, so later With* calls on the client
        /// take effect.
        /// </summary>
        internal readonly IRenriRiaClient _renriRiaClient;

        internal BaseClient(IRenriRiaClient renriRiaClient)
        {
            _renriRiaClient = renriRiaClient;
        }

        /// <summary>
        /// Validate client DeviceId is required
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        internal void DeviceIdRequiredException()
        {
            if (string.IsNullOrWhiteSpace(_renriRiaClient.Config.DeviceId))
            {
                // The format string has no placeholder, so the second argument does not appear in
                // the message.
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "DeviceId is required", _renriRiaClient.Config.DeviceId));
            }
        }

        /// <summary>
        /// Validate client Token is required
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        internal void TokenRequiredException()
        {
            if (string.IsNullOrWhiteSpace(_renriRiaClient.Config.Token))
            {
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Token is required", _renriRiaClient.Config.Token));
            }
        }

        /// <summary>
        /// Validate client SecretKey is required
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        internal void SecretKeyRequiredException()
        {
            if (string.IsNullOrWhiteSpace(_renriRiaClient.Config.SecretKey))
            {
                // The message does not include any key or token value, because the format string
                // has no placeholder.
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Secret key is required", _renriRiaClient.Config.Token));
            }
        }

        /// <summary>
        /// The ClientCode given, or the config's where it is null or empty.
        /// </summary>
        internal string ClientCodeOr(string? clientCode)
        {
            return string.IsNullOrEmpty(clientCode) ? _renriRiaClient.Config.ClientCode : clientCode;
        }

        /// <summary>
        /// Checks the Args' [Required] marks, so an empty field throws ValidationException before
        /// anything is sent, then copies the Args' same-named fields into a new request. A field that
        /// the Args hold as null keeps the request's own value.
        /// </summary>
        internal static TRequest ToRequest<TRequest>(object args)
        {
            Validator.ValidateObject(args, new ValidationContext(args), true);
            return JsonConvert.DeserializeObject<TRequest>(JsonConvert.SerializeObject(args, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }))!;
        }
    }
}
