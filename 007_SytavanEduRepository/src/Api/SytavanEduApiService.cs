using System;
using LorveRix.Helpers;
using Sytavan.Edu.Models;

namespace Sytavan.Edu.Repository.Api;

/// <summary>
/// Process-wide holder of the platform clients, all built on the one base URL of the endpoint
/// configuration the user settings hold.
/// </summary>
public class SytavanEduApiService
{
    private static readonly Lazy<SytavanEduApiService> lazy = new(() => new SytavanEduApiService());

    public static SytavanEduApiService Instance => lazy.Value;

    /// <summary>
    /// Raised with the error code (401 or 403) when the platform rejects the user's token.
    /// </summary>
    public event EventHandler<int> InvalidTokenHandler;

    private SytavanEduApiService()
    {
        var baseUrl = EndpointConfiguration.GetBaseUrl(LocalUserSettings.Instance.EndpointConfiguration);

        Account = new AccountApi(baseUrl);
        Activities = new ActivitiesApi(baseUrl);
        Programs = new ProgramApi(baseUrl);
        Messages = new MessageApi(baseUrl);
        FastClass = new FastClassApi(baseUrl);
        SytavanBot = new SytavanBotApi(baseUrl);
    }

    public AccountApi Account { get; }

    public ActivitiesApi Activities { get; }

    public ProgramApi Programs { get; }

    public MessageApi Messages { get; }

    public FastClassApi FastClass { get; }

    public SytavanBotApi SytavanBot { get; }

    public void InvalidTokenError(int code)
    {
        InvalidTokenHandler?.Invoke(this, code);
    }
}
