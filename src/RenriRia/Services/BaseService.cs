using RenriRia.Helper;
using RenriRia.DataModel.Request;
using RenriRia.DataModel.Response;
using System;
using System.Net;
using System.Threading.Tasks;
using RenriRia.DataModel.Response.Account;
using RenriRia.DataModel.Common;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using RenriRia.DataModel.Request.Account;
using System.Net.Http.Headers;

namespace RenriRia.Services
{
  /// <summary>
  /// Shared HTTP plumbing for all services: bearer auth, encrypted JSON bodies, retry with a fixed
  /// delay, token refresh on 401, and builders for the typed error responses.
  /// </summary>
  internal class BaseService
  {
    internal readonly IClientConfig _config;
    internal readonly HttpClient _httpClient;
    internal readonly bool _autoRefreshToken;
    /// <summary>
    /// With 5 attempts and a 5000 ms pause between them, a call that always fails waits 4 × 5 s =
    /// 20 s in delays. That is on top of up to 5 minutes of timeout for each attempt.
    /// </summary>
    internal readonly int _maxRetryAttempts = 5;
    internal readonly int _delayMiliseconds = 5000;
    string API_REFRESH_TOKEN = "User/RefreshToken";
    private readonly string API_EVENT_LOG = "Tracking/Log";

    public BaseService(IClientConfig config)
    {
      _config = config;
      // A 401 is answered by a token refresh when the config holds a refresh token to send.
      _autoRefreshToken = !string.IsNullOrEmpty(_config.RefreshToken);
      // Each service instance ends up with its own HttpClient, so default headers set here affect
      // only this service.
      _httpClient = _httpClient ?? new HttpClient();

      if (!string.IsNullOrEmpty(_config.Token))
      {
        _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _config.Token);
      }
      // When both values are set, the secret key replaces the token, because it is assigned last.
      if (!string.IsNullOrEmpty(_config.SecretKey))
      {
        _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _config.SecretKey);
      }
      _httpClient.Timeout = TimeSpan.FromMinutes(5);
    }

    internal string MakeUrlRequest(string URL)
    {
      return BuilderUtil.MakeUrlAPIRequest(_config, URL);
    }

    /// <summary>
    /// Every attempt re-encrypts the body under a fresh 24-character random string, so no two
    /// attempts send identical content.
    /// </summary>
    internal async Task<string> CreatePostAsync(string url, object data)
    {
      int retryCount = 0;

      while (true)
      {
        try
        {
          var encryptedData = Utils.EncryptData(Utils.RandomString(24), Utils.Obj2Json<object>(data, false));
          var jsonData = new StringContent(JsonConvert.SerializeObject(encryptedData), Encoding.UTF8, "application/json");
          jsonData.Headers.ContentType = new MediaTypeHeaderValue("application/json");
          HttpResponseMessage response = await _httpClient.PostAsync(url, jsonData);
          // A 401 is handled once inside the attempt. The request is sent again only if a refresh
          // reports success. Otherwise it throws, and that exception is then treated like any
          // other failure by the catch below.
          if (response.StatusCode == HttpStatusCode.Unauthorized)
          {
            bool refresh = _autoRefreshToken ? await RefreshTokenAsync() : false;
            if (refresh)
            {
              response = await _httpClient.PostAsync(url, jsonData);
            }
            else
            {
              throw new UnauthorizedAccessException("Token refresh failed.");
            }
          }
          // The status check runs after the possible resend, so it judges the second reply when a
          // refresh took place.
          response.EnsureSuccessStatusCode(); // Ném bất kỳ ngoại lệ nào nếu mã trạng thái không thành công
          return await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
          retryCount++;

          // The counter counts failures. On the fifth failure the original exception is rethrown
          // with its stack trace kept.
          if (retryCount >= _maxRetryAttempts)
          {
            throw; // Ném ngoại lệ nếu đã đạt số lần thử tối đa
          }

          await Task.Delay(_delayMiliseconds); // Đợi một khoảng thời gian trước khi thử lại
        }
      }
    }
    internal async Task<string> CreatePutAsync(string url, object data)
    {
      int retryCount = 0;

      while (true)
      {
        try
        {
          var encryptedData = Utils.EncryptData(Utils.RandomString(24), Utils.Obj2Json<object>(data, false));
          var jsonData = new StringContent(JsonConvert.SerializeObject(encryptedData), Encoding.UTF8, "application/json");
          jsonData.Headers.ContentType = new MediaTypeHeaderValue("application/json");
          HttpResponseMessage response = await _httpClient.PutAsync(url, jsonData);
          if (response.StatusCode == HttpStatusCode.Unauthorized)
          {
            bool refresh = _autoRefreshToken ? await RefreshTokenAsync() : false;
            if (refresh)
            {
              response = await _httpClient.PutAsync(url, jsonData);
            }
            else
            {
              throw new UnauthorizedAccessException("Token refresh failed.");
            }
          }
          response.EnsureSuccessStatusCode(); // Ném bất kỳ ngoại lệ nào nếu mã trạng thái không thành công
          return await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
          retryCount++;

          if (retryCount >= _maxRetryAttempts)
          {
            throw; // Ném ngoại lệ nếu đã đạt số lần thử tối đa
          }

          await Task.Delay(_delayMiliseconds); // Đợi một khoảng thời gian trước khi thử lại
        }
      }
    }
    /// <summary>
    /// GET sends no body. The data is flattened into a query string and is appended only when that
    /// string is non-blank, which avoids leaving a trailing '?'.
    /// </summary>
    internal async Task<string> CreateGetAsync(string url, object data)
    {
      int retryCount = 0;

      while (true)
      {
        try
        {
          string strData = Transform.ToQueryString(data);
          // A null url becomes an empty string here instead of failing during concatenation.
          var urlRequest = url ?? "";
          if (!string.IsNullOrWhiteSpace(strData))
          {
            urlRequest += "?" + strData;
          }

          HttpResponseMessage response = await _httpClient.GetAsync(urlRequest);
          if (response.StatusCode == HttpStatusCode.Unauthorized)
          {
            bool refresh = _autoRefreshToken ? await RefreshTokenAsync() : false;
            if (refresh)
            {
              response = await _httpClient.GetAsync(urlRequest);
            }
            else
            {
              throw new UnauthorizedAccessException("Token refresh failed.");
            }
          }
          response.EnsureSuccessStatusCode(); // Ném bất kỳ ngoại lệ nào nếu mã trạng thái không thành công
          return await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
          retryCount++;

          if (retryCount >= _maxRetryAttempts)
          {
            throw; // Ném ngoại lệ nếu đã đạt số lần thử tối đa
          }

          await Task.Delay(_delayMiliseconds); // Đợi một khoảng thời gian trước khi thử lại
        }
      }
    }
    /// <summary>
    /// This needs an absolute url, because new Uri(url) throws on a relative path, and that throw
    /// counts as a retryable failure.
    /// </summary>
    internal async Task<string> CreateDeleteAsync(string url, object data)
    {
      int retryCount = 0;

      while (true)
      {
        try
        {
          var jsonData = new StringContent(JsonConvert.SerializeObject(Utils.EncryptData(Utils.RandomString(24), Utils.Obj2Json<object>(data, false))), Encoding.UTF8, "application/json");
          jsonData.Headers.ContentType = new MediaTypeHeaderValue("application/json");
          HttpRequestMessage request = new HttpRequestMessage
          {
            Method = HttpMethod.Delete,
            RequestUri = new Uri(url),
            Content = jsonData                        
          };
          HttpResponseMessage response = await _httpClient.SendAsync(request);
          if (response.StatusCode == HttpStatusCode.Unauthorized)
          {
            bool refresh = _autoRefreshToken ? await RefreshTokenAsync() : false;
            if (refresh)
            {
              // A request message can be sent only once, so the resend gets a new one.
              response = await _httpClient.SendAsync(new HttpRequestMessage { Method = HttpMethod.Delete, RequestUri = new Uri(url), Content = jsonData });
            }
            else
            {
              throw new UnauthorizedAccessException("Token refresh failed.");
            }
          }
          response.EnsureSuccessStatusCode(); // Ném bất kỳ ngoại lệ nào nếu mã trạng thái không thành công
          return await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
          retryCount++;

          if (retryCount >= _maxRetryAttempts)
          {
            throw; // Ném ngoại lệ nếu đã đạt số lần thử tối đa
          }

          await Task.Delay(_delayMiliseconds); // Đợi một khoảng thời gian trước khi thử lại
        }
      }
    }

    /// <summary>
    /// Returns whether the server gave new tokens; they replace the old ones in the config and in
    /// this service's Authorization header, so the resend and later calls use them. Any exception
    /// is logged and becomes false, so callers treat it as a failed refresh.
    /// </summary>
    internal async Task<bool> RefreshTokenAsync()
    {
      try
      {
        var url = MakeUrlRequest(API_REFRESH_TOKEN);
        // Sends the current access token together with the refresh token and device id, taken from
        // the config as it stands at the time of the call.
        var reqWithEnc = new RefreshTokenRequest
        {
          RefreshToken = _config.RefreshToken,
          AccessToken = _config.Token,
          DeviceId = _config.DeviceId,
        };
        var request = new StringContent(JsonConvert.SerializeObject(Utils.EncryptData(Utils.RandomString(24), Utils.Obj2Json<RefreshTokenRequest>(reqWithEnc, false))), Encoding.UTF8, "application/json");
        HttpResponseMessage response = await _httpClient.PostAsync(url, request);
        if (response.IsSuccessStatusCode)
        {
          var dataObj = Utils.SignedDataStrToObject<RefreshTokenResponse>(await response.Content.ReadAsStringAsync());
          if (!string.IsNullOrEmpty(dataObj?.Data?.AccessToken))
          {
            if (_config is ClientConfig clientConfig)
            {
              clientConfig.Token = dataObj.Data.AccessToken;
              clientConfig.RefreshToken = dataObj.Data.RefreshToken;
            }
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", dataObj.Data.AccessToken);
            return true;
          }
        }
        return false;
      }
      catch (Exception e)
      {
        ExceptionHelper.WriteLogException(e);
        return false;
      }
    }
    /// <summary>
    /// Overload for callers that supply their own refresh request and want the parsed response. It
    /// logs exceptions and reports them as InternalServerError.
    /// </summary>
    internal async Task<RefreshTokenResponse> RefreshTokenAsync(RefreshTokenRequest requestData)
    {
      try
      {
        var url = MakeUrlRequest(API_REFRESH_TOKEN);
        var request = new StringContent(JsonConvert.SerializeObject(Utils.EncryptData(Utils.RandomString(24), Utils.Obj2Json<RefreshTokenRequest>(requestData, false))), Encoding.UTF8, "application/json");
        HttpResponseMessage response = await _httpClient.PostAsync(url, request);
        if (response.IsSuccessStatusCode)
        {
          return Utils.SignedDataStrToObject<RefreshTokenResponse>(await response.Content.ReadAsStringAsync());
        }
        return InvalidResponse<RefreshTokenResponse>();
      }
      catch (Exception e)
      {
        ExceptionHelper.WriteLogException(e);
        return ExceptionResponse<RefreshTokenResponse>("");
      }
    }
    /// <summary>
    /// Log events go out as plain JSON with no encryption and no retry. Failures are logged locally
    /// and swallowed, so logging never breaks the caller.
    /// </summary>
    internal async Task SendLog<T>(LogRequest<T> requestData) where T : class
    {
      try
      {
        string url = MakeUrlRequest(API_EVENT_LOG);
        var jsonData = new StringContent(JsonConvert.SerializeObject(requestData), Encoding.UTF8, "application/json");
        HttpResponseMessage response = await _httpClient.PostAsync(url, jsonData);
        response.EnsureSuccessStatusCode(); // Ném bất kỳ ngoại lệ nào nếu mã trạng thái không thành công
        var dataObj = JsonConvert.DeserializeObject<LogResponse>(await response.Content.ReadAsStringAsync());
        
      }
      catch (Exception e)
      {
        ExceptionHelper.WriteLogException(e);
        return;
      }
    }
    /// <summary>
    /// Builds an empty response with status 500 and an optional message. T needs a parameterless
    /// constructor.
    /// </summary>
    internal T ExceptionResponse<T>(string msg = "") where T : BaseResponse, new()
    {
      T response = new T()
      {
        HttpStatusCode = HttpStatusCode.InternalServerError,
        Message = msg,
      };
      return response;
    }
    /// <summary>
    /// Same as above, for responses that carry a typed error T1.
    /// </summary>
    internal T ExceptionResponse<T,T1>(string msg = "") where T : BaseResponse<T1>, new()
    {
      T response = new T()
      {
        HttpStatusCode = HttpStatusCode.InternalServerError,
        Message = msg,
      };
      return response;
    }
    /// <summary>
    /// Status 400, used when a reply could not be parsed into T.
    /// </summary>
    internal T InvalidResponse<T>() where T : BaseResponse, new()
    {
      T response = new T()
      {
        HttpStatusCode = HttpStatusCode.BadRequest,
      };

      return response;
    }
    internal T InvalidResponse<T,T1>() where T : BaseResponse<T1>, new()
    {
      T response = new T()
      {
        HttpStatusCode = HttpStatusCode.BadRequest,
      };

      return response;
    }
    /// <summary>
    /// Status 401, used when a call ended in the refresh-failure exception.
    /// </summary>
    internal T UnauthorizedResponse<T>() where T : BaseResponse, new()
    {
      T response = new T()
      {
        HttpStatusCode = HttpStatusCode.Unauthorized,
      };

      return response;
    }
    internal T UnauthorizedResponse<T, T1>() where T : BaseResponse<T1>, new()
    {
      T response = new T()
      {
        HttpStatusCode = HttpStatusCode.Unauthorized,
      };

      return response;
    }
  }
}
