using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Sytavan.Edu.Helper;

namespace Sytavan.Edu.Repository.Api;

/// <summary>
/// Process-wide singleton built on first use of Instance; GetStringResponseAsync is static and does
/// not need it.
/// </summary>
public class HttpUtils
{
    private static readonly Lazy<HttpUtils> lazy = new(() => new HttpUtils());

    private static int LargeBufferSize = 4096;

    private static int API_TIMEOUT = 30;

    public static HttpUtils Instance => lazy.Value;

    private HttpUtils()
    {
    }

    /// <summary>
    ///     Retrieves a file from the specified URI by downloading <see cref="LargeBufferSize" /> bytes at a time
    /// </summary>
    /// <param name="requestUri">URI to download the file from</param>
    /// <param name="filename">Local path to save the file to</param>
    public async Task DownloadAsync(Uri requestUri, string filename)
    {
        if (filename == null)
        {
            throw new ArgumentNullException("filename");
        }

        // Every exception, including timeouts and I/O errors, is logged and swallowed, so callers
        // cannot tell success from failure.
        try
        {
            using var httpClient = new HttpClient(new LoggingHandler(new HttpClientHandler()))
                { Timeout = TimeSpan.FromSeconds(API_TIMEOUT) };
            using var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            // An error status throws here, before the file is opened, so its body is not saved.
            var response = await httpClient.SendAsync(request);
            response.EnsureSuccessStatusCode();
            using var contentStream = await response.Content.ReadAsStreamAsync();
            using Stream stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None,
                LargeBufferSize, true);
            await contentStream.CopyToAsync(stream);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "DownloadAsync error", false);
        }
    }

    public static async Task<string> GetStringResponseAsync(Uri requestUri)
    {
        try
        {
            // Uses a 10 second timeout, not API_TIMEOUT.
            using var httpClient = new HttpClient(new LoggingHandler(new HttpClientHandler()))
                { Timeout = TimeSpan.FromSeconds(10) };
            using var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            var response = await httpClient.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "GetStringResponseAsync error", false);
        }

        // Reached on a non-success status or any exception.
        return null;
    }
}
