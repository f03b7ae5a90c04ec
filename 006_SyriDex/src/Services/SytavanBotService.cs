/*
 * Wraps SytavanBot API calls with connectivity checks and error handling. Fetching the config
 * returns null on any failure. A query returns a SytavanBotResponse whose Error field carries the
 * failure text instead of throwing. Cancellation is the one case surfaced as an
 * OperationCanceledException.
 */
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Connectivity;
using Sytavan.Edu.Helper;

namespace SyriDex.Services;

public class SytavanBotService : ISytavanBotService
{
    /// <summary>
    /// Returns null when offline, when the response is unsuccessful or lacks data, or when the call
    /// throws; each case is logged.
    /// </summary>
    public async Task<SytavanBotConfig> GetConfigAsync()
    {
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            Logger.Instance.Error(new Exception("No Internet connection available"), "Cannot fetch SytavanBot config");
            return null;
        }

        try
        {
            ServerResponse<SytavanBotConfig> response = await SytavanEduApiService.Instance.SytavanBot.ConfigAsync();
            // Both the success flag and non-null Data are required; a successful response with
            // null Data is logged as a failure.
            if (response?.IsSuccessful == true && response.Data != null)
            {
                return response.Data;
            }

            Logger.Instance.Error(new Exception($"Failed to get SytavanBot config. HTTP Code: {response?.HttpCode}"), "SytavanBot config request failed");
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Error getting SytavanBot config");
        }

        return null;
    }

    /// <summary>
    /// Gets a response from SytavanBot AI based on a text query.
    /// </summary>
    /// <param name="request">The request to be sent to SytavanBot including the text query</param>
    /// <returns>The response received from SytavanBot</returns>
    public async Task<SytavanBotResponse> AskSytavanAsync(SytavanBotRequest request, CancellationToken cancellationToken)
    {
        // Every response built in this method carries Verbose false, and on failure Text and
        // SessionId are null.
        var verbose = false;
        if (request == null)
        {
            Logger.Instance.Error(new ArgumentNullException(nameof(request)),
                "SytavanBot request cannot be null");
            return new SytavanBotResponse
            {
                Error = "SytavanBot request cannot be null",
                Text = null,
                SessionId = null,
                Verbose = verbose
            };
        }

        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            Logger.Instance.Error(new Exception("No Internet connection available"), "Cannot send SytavanBot query");
            return new SytavanBotResponse
            {
                Error = "No Internet connection available",
                Text = null,
                SessionId = null,
                Verbose = verbose
            };
        }

        try
        {
            var response = await SytavanEduApiService.Instance.SytavanBot.AskSytavanAsync(request, cancellationToken);
            // The API layer reports cancellation as a response with HttpCode 0 and a platform
            // message containing "Request was cancelled", matched case-insensitively. This is
            // turned into an OperationCanceledException, which the first catch below rethrows
            // unlogged.
            if (response != null && response.HttpCode == 0 &&
                response.PlatformError?.Message?.Contains("Request was cancelled", StringComparison.OrdinalIgnoreCase) == true)
            {
                // This is a cancelled request, throw proper OperationCanceledException
                throw new OperationCanceledException("AI request was cancelled", cancellationToken);
            }
            
            if (response?.IsSuccessful == true && response.Data != null)
            {
                return response.Data;
            }

            // Example: a null response produces "HTTP Code: Unknown Message: No error from
            // platform".
            var errorMessage = $"Failed to get SytavanBot response. HTTP Code: {response?.HttpCode.ToString() ?? "Unknown"} Message: {response?.PlatformError?.Message ?? "No error from platform"}";
            Logger.Instance.Error(new Exception(errorMessage), "SytavanBot query request failed");

            return new SytavanBotResponse
            {
                Error = errorMessage,
                Text = null,
                SessionId = null,
                Verbose = verbose,
            };
        }
        catch (OperationCanceledException)
        {
            // Propagate cancellation exceptions directly without logging them as errors
            throw;
        }
        catch (Exception ex)
        {
            // Any other exception becomes a response whose Error is the exception's message, so
            // callers check Error rather than catching.
            Logger.Instance.Error(ex, "Error sending SytavanBot query");
            return new SytavanBotResponse
            {
                Error = ex.Message,
                Text = null,
                SessionId = null,
                Verbose = verbose
            };
        }
    }
}
