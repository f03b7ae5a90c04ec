/*
 * Sends HTTP requests to one REST server and turns the replies into ServerResponse values, raw
 * strings or success flags. Each public method creates its own HttpClient, mostly through
 * BaseClient, sends one request and disposes the client in its finally block, so calls share
 * nothing but the base URL. Methods that return ServerResponse check connectivity first and then
 * pass the reply to ParseResponse. ParseResponse maps failed statuses to PlatformError objects and
 * successful bodies to T with Newtonsoft.Json. Most failures are logged through Logger and become
 * error responses, null or false rather than exceptions.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Connectivity;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Extensions;

#endregion

namespace Sytavan.Edu.Repository.Api;

#nullable enable

internal class HttpHelper
{
    #region Constructor(s)

    /// <summary>
    /// _baseUrl serves two roles: it is the client BaseAddress for relative paths, and it is a
    /// string prefix in GetAsync&lt;T&gt; and OptionsAsync. It must therefore form a valid absolute
    /// URI.
    /// </summary>
    public HttpHelper(string baseUrl)
    {
        _baseUrl = baseUrl;
    }

    #endregion

    #region Public Method(s)

    public async Task<ServerResponse<T>> GetAsync<T>(string path, NameValueCollection? args = null, TimeoutType timeoutType = TimeoutType.Default)
    {
        // With no internet the request is never sent; the method returns status 0 with
        // GeneralError(111), the same pattern every ServerResponse method here follows.
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        // The path is joined to the base URL by plain string concatenation, not by Uri resolution,
        // so the slashes at the join must already match.
        var uri = new UriBuilder(_baseUrl + path);

        // args are merged into any query already in the path. For example, path "/a/?new=true"
        // with args page=2 produces the query "new=true&page=2". Null or empty args leave the
        // query unchanged.
        if ((args?.Count ?? 0) > 0)
        {
            var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
            query.Add(args);
            uri.Query = query.ToString();
        }
        var client = BaseClient(timeoutType);

        try
        {
            // uri.Uri is absolute, so BaseAddress plays no part in this request.
            var response = await client.GetAsync(uri.Uri);
            return await ParseResponse<T>(response);
        }
        catch (TaskCanceledException err) when (err.InnerException is TimeoutException)
        {
            // Reached when the cancellation wraps a TimeoutException, as an HttpClient timeout
            // does. Timeouts get code 999, while every other failure falls through to code 0
            // below.
            Logger.Instance.Error(err, true);
            return new ServerResponse<T>(0, new GeneralError(999));
        }
        catch (Exception err)
        {
            Logger.Instance.Error(err, true);
            return new ServerResponse<T>(0, new GeneralError(0));
        }
        finally
        {
            client.Dispose();
        }
    }


    /// <summary>
    /// Fetches an absolute URI and returns the raw body text. It makes no connectivity check, adds
    /// no LoggingHandler and skips ParseResponse. The body is returned whatever the status code,
    /// and the result is null only when an exception is thrown. Platform headers are added only
    /// when addAuth is true.
    /// </summary>
    public async Task<string?> GetAsync(Uri uri, NameValueCollection? args = null, bool addAuth = false, TimeoutType timeoutType = TimeoutType.Default)
    {
        var uriBuilder = new UriBuilder(uri);

        if ((args?.Count ?? 0) > 0)
        {
            var query = System.Web.HttpUtility.ParseQueryString(uriBuilder.Query);
            query.Add(args);
            uriBuilder.Query = query.ToString();
        }

        var client = new HttpClient();

        // Same 30 or 60 second choice that BaseClient makes.
        int timeout = timeoutType == TimeoutType.Long
            ? API_TIMEOUT_LONG
            : API_TIMEOUT;

        client.Timeout = TimeSpan.FromSeconds(timeout);

        if (addAuth)
        {
            client.AddPlatformHeaders();
        }

        try
        {
            var response = await client.GetAsync(uriBuilder.Uri);
            return await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return null;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// HttpClient has no OPTIONS shortcut, so the request message is built by hand. Unlike
    /// GetAsync&lt;T&gt;, any exception here, a timeout included, yields null rather than an error
    /// response.
    /// </summary>
    public async Task<ServerResponse<T>?> OptionsAsync<T>(string path, NameValueCollection? args = null, TimeoutType timeoutType = TimeoutType.Default)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        var uri = new UriBuilder(_baseUrl + path);

        if ((args?.Count ?? 0) > 0)
        {
            var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
            query.Add(args);
            uri.Query = query.ToString();
        }

        var client = BaseClient(timeoutType);

        try
        {
            var request = new HttpRequestMessage(HttpMethod.Options, uri.Uri);
            var response = await client.SendAsync(request);
            return await ParseResponse<T>(response);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return null;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// Serializes body as JSON and deserializes the reply into TResult whatever the status code.
    /// There is no connectivity check and no catch, so network, timeout and JSON exceptions reach
    /// the caller.
    /// </summary>
    public async Task<TResult> PostAsync<TRequest, TResult>(string path, TRequest body, TimeoutType timeoutType = TimeoutType.Default)
    {
        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.PostAsync(path, new JsonStringContent(body!));
            return JsonConvert.DeserializeObject<TResult>(await response.Content.ReadAsStringAsync())!;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// Sends a POST with no body. Returns true only for a 2xx status, and false for any other
    /// status or any exception.
    /// </summary>
    public async Task<bool> PostAsync(string path, TimeoutType timeoutType = TimeoutType.Default)
    {
        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.PostAsync(path, null);

            return response.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return false;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// POST with no body, parsed into ServerResponse&lt;T&gt;; any exception yields null.
    /// </summary>
    public async Task<ServerResponse<T>?> PostAsync<T>(string path, TimeoutType timeoutType = TimeoutType.Default)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.PostAsync(path, null);

            return await ParseResponse<T>(response);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return null;
        }
        finally
        {
            client.Dispose();
        }
    }

    public async Task<ServerResponse<T>?> PostAsync<T>(string path, StringContent body, TimeoutType timeoutType = TimeoutType.Default) 
    {
        // With CancellationToken.None the cancellation filter below can never match, so every
        // failure takes the general path.
        return await PostAsync<T>(path, body, timeoutType, CancellationToken.None);
    }

    public async Task<ServerResponse<T>?> PostAsync<T>(string path, StringContent body, TimeoutType timeoutType, CancellationToken cancellationToken)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.PostAsync(path, body, cancellationToken);

            return await ParseResponse<T>(response);
        }
        catch (TaskCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // Only a cancellation requested through the token lands here, and it is not logged. A
            // timeout also throws TaskCanceledException, but the filter lets it fall through to
            // the logged path, which carries the exception message.
            return new ServerResponse<T>(0, new GeneralError(0, "Request was cancelled"));
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return new ServerResponse<T>(0, new GeneralError(0, ex.Message));
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// Here exceptions yield null, unlike the StringContent overload, which returns an error
    /// response carrying the message.
    /// </summary>
    public async Task<ServerResponse<T>?> PostAsync<T>(string path, MultipartFormDataContent formData, TimeoutType timeoutType = TimeoutType.Default)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.PostAsync(path, formData);

            return await ParseResponse<T>(response);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return null;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// Same result rules as the bodyless bool PostAsync. A null body sends the POST with no
    /// content.
    /// </summary>
    public async Task<bool> PostAsync(string path, StringContent body, TimeoutType timeoutType = TimeoutType.Default)
    {
        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.PostAsync(path, body);

            return response.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return false;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// On an exception the message is kept in a GeneralError with code 0 instead of returning null.
    /// </summary>
    public async Task<ServerResponse<T>?> PatchAsync<T>(string path, MultipartFormDataContent formData, TimeoutType timeoutType = TimeoutType.Default)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        var client = BaseClient(timeoutType);
        
        try
        {
            var response = await client.PatchAsync(path, formData);

            return await ParseResponse<T>(response);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return new ServerResponse<T>(0, new GeneralError(0, ex.Message));
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// True only for a 2xx status; false for any other status or any exception.
    /// </summary>
    public async Task<bool> DeleteAsync(string path, TimeoutType timeoutType = TimeoutType.Default)
    {
        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.DeleteAsync(path);

            return response.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return false;
        }
        finally
        {
            client.Dispose();
        }
    }

    /// <summary>
    /// Deleting parses the reply like the other typed calls, but any exception yields null.
    /// </summary>
    public async Task<ServerResponse<T>?> DeleteAsync<T>(string path, TimeoutType timeoutType = TimeoutType.Default)
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return new ServerResponse<T>(0, new GeneralError(111));
        }

        var client = BaseClient(timeoutType);

        try
        {
            var response = await client.DeleteAsync(path);

            return await ParseResponse<T>(response);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, true);
            return null;
        }
        finally
        {
            client.Dispose();
        }
    }

    #endregion

    #region Private Method(s)

    /// <summary>
    /// Requests through this client pass the LoggingHandler before the real HttpClientHandler,
    /// resolve relative paths against _baseUrl and carry the platform headers. The timeout is 30
    /// seconds, or 60 for TimeoutType.Long. The caller owns the client and must dispose it.
    /// </summary>
    private HttpClient BaseClient(TimeoutType timeoutType = TimeoutType.Default) 
    {
        var client = new HttpClient(new LoggingHandler(new HttpClientHandler()))
        {
            BaseAddress = new Uri(_baseUrl)
        };

        int timeout = timeoutType == TimeoutType.Long
            ? API_TIMEOUT_LONG
            : API_TIMEOUT;

        client.Timeout = TimeSpan.FromSeconds(timeout);

        client.AddPlatformHeaders();

        return client;
    }

    /// <summary>
    /// A failed status becomes a PlatformError, a 204 becomes empty data and any other success is
    /// deserialized into T. Bad JSON is logged and turned into an error response instead of being
    /// thrown.
    /// </summary>
    private async Task<ServerResponse<T>> ParseResponse<T>(HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            // A failure for FastClassInfoResponse returns PlatformError(37) at once, without
            // reading or logging the body.
            if (typeof(T) == typeof(FastClassInfoResponse))
            {
                return new ServerResponse<T>(response.StatusCode, new PlatformError(37));
            }

            var content = await response.Content.ReadAsStringAsync();
            Logger.Instance.Error($"Error response from server StatusCode: {response.StatusCode} ReasonPhrase: {response.ReasonPhrase} Body: {content}", false);

            PlatformError? platformError = null;

            // A body that is not PlatformError JSON becomes the message of a single error with
            // code 0, so the server text still reaches the caller.
            try
            {
                platformError = JsonConvert.DeserializeObject<PlatformError>(content);
            }
            catch (Exception exc)
            {
                Logger.Instance.Error(exc, $"Error parsing error response as PlatformError: {content}", false);
                platformError = new PlatformError {Errors = { new PlatformError.Error {Code = 0, Message = content } } };
            }

            // When deserialization yields no object, the error code is 989 for EduProgramFile
            // requests and 0 for every other type.
            if (platformError == null)
            {
                var isEduProgram = typeof(T) == typeof(EduProgramFile);

                return new ServerResponse<T>(response.StatusCode, new PlatformError(isEduProgram ? 989 : 0));
            }

            // The test uses the Code parsed from the body, not the HTTP status. A 401 or 403 code
            // notifies SytavanEduApiService and is reported as 401 either way; for example, a body
            // code of 403 comes back as PlatformError(401).
            if (platformError.Code == (int)HttpStatusCode.Unauthorized || // handle classmates removing device
                platformError.Code == (int)HttpStatusCode.Forbidden)
            {                
                SytavanEduApiService.Instance.InvalidTokenError(platformError.Code);

                return new ServerResponse<T>(response.StatusCode, new PlatformError((int)HttpStatusCode.Unauthorized));
            }

            return new ServerResponse<T>(response.StatusCode, platformError);
        }

        try
        {
            // A 204 returns without reading the body, leaving the data null.
            if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return new ServerResponse<T>(response.StatusCode, null);
            }

            var content = await response.Content.ReadAsStringAsync();
            var data = JsonConvert.DeserializeObject<T>(content);

            return new ServerResponse<T>(response.StatusCode, data);
        }
        catch (Exception ex)
        {
            // A parse failure reports status 0, not the HTTP status, and uses the same 989-or-0
            // rule as a null error body.
            Logger.Instance.Error(ex, "Error parsing server response into model class " + response.ReasonPhrase, false);
         
            var isEduProgram = typeof(T) == typeof(EduProgramFile);

            return new ServerResponse<T>(0, new PlatformError(isEduProgram ? 989 : 0));
        }
    }
    #endregion

    #region Private Constant(s)

    /// <summary>
    /// Timeouts in seconds, read on every call by BaseClient and GetAsync(Uri).
    /// </summary>
    private static int API_TIMEOUT = 30;
    private static int API_TIMEOUT_LONG = 60;

    #endregion

    #region private member variables

    private readonly string _baseUrl;

    private class JsonStringContent : StringContent
    {
        /// <summary>
        /// Serializes the object with Newtonsoft.Json defaults and sends it as UTF-8
        /// application/json.
        /// </summary>
        public JsonStringContent(object obj) : base(JsonConvert.SerializeObject(obj), Encoding.UTF8, "application/json") { }
    }

    #endregion
}
