/*
 * Refreshes locally stored platform data from the server. When online, it refreshes the access
 * token and app config first. It then refetches standards, theme tags and language options at most
 * once per 24 hours unless forced, and reloads the bot config. Whether online or offline, it then
 * initialises platform tags and syncs program changes.
 */
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyriDex.Helpers
{
    public class UpdateLocalDataFromServer
    {
        private static readonly Lazy<UpdateLocalDataFromServer> lazy =
            new Lazy<UpdateLocalDataFromServer>(() => new UpdateLocalDataFromServer());
        public static UpdateLocalDataFromServer Instance { get { return lazy.Value; } }
        /// <summary>
        /// Both services are resolved from the app's service container once, when the single
        /// instance is first created.
        /// </summary>
        IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));
        ISytavanBotService _sytavanBotService = (ISytavanBotService)App.Current.Services.GetService(typeof(ISytavanBotService));

        private  UpdateLocalDataFromServer()
        {
        }

        /// <summary>
        /// Passing force as true ignores the 24-hour limit and refetches the platform data right
        /// away.
        /// </summary>
        public async Task RefreshAsync(bool force = false)
        {
            bool anyErrors = false;
            if (CommunityToolkit.WinUI.Connectivity.NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                // The token is refreshed before any server request in this method is made.
                await AccountManager.Instance.RefreshTokenAsync();
                SytavanEduRepository.Instance.ConfigurationRepository.FetchUpdatedAppConfig(Config.Instance.AppConfigUrl);

                // Platform data is refetched only when forced or when the last full refresh is
                // more than 24 hours old.
                if (force || LocalUserSettings.Instance.LastPlatformRefresh < DateTimeOffset.Now.Subtract(TimeSpan.FromHours(24)))
                {
                    ServerResponse<List<EduSchoolStandard>> standardsResponse = await _dataService.GetEduStandards();
                    // A null response counts as a failure, the same as an unsuccessful one.
                    if (standardsResponse?.IsSuccessful == true)
                    {
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(standardsResponse.Data);
                    }
                    else
                    {
                        anyErrors = true;
                    }

                    ServerResponse<List<EduThemeTag>> tagsResponse = await _dataService.GetEduThemeTags();
                    if (tagsResponse?.IsSuccessful == true)
                    {
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(tagsResponse.Data);
                    }
                    else
                    {
                        anyErrors = true;
                    }

                    ServerResponse<EduActivityOptions> optionsModelResponse = await _dataService.GetEduActivityOptions();
                    if (optionsModelResponse?.IsSuccessful == true)
                    {
                        // Each language's PlatformOrder is set to its position in the server's
                        // list (0, 1, 2, …), so the stored languages keep the server's order.
                        int index = 0;
                        optionsModelResponse.Data.ActivityModelOptions.Languages.ForEach(l => l.PlatformOrder = index++);
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(optionsModelResponse.Data.ActivityModelOptions.Languages);
                    }
                    else
                    {
                        anyErrors = true;
                    }

                    // The timestamp advances only when all three fetches succeed, so any failure
                    // causes a retry on the next call instead of waiting another 24 hours.
                    if (!anyErrors)
                    {
                        LocalUserSettings.Instance.SetLastPlatformRefresh(DateTimeOffset.Now);
                    }
                }



                LocalUserSettings.Instance.SetSytavanBotConfig(await _sytavanBotService.GetConfigAsync());
            }
            else
            {
                // When offline, the stored bot config is cleared instead of being kept.
                LocalUserSettings.Instance.SetSytavanBotConfig(null);
            }

            // Tag initialisation and the program sync run in both the online and the offline case.
            await EduPlatformTags.Instance.Init();

            await _dataService.SyncProgramChangesAsync(false);
        }
    }
}
