/*
 * Signs a user in through Google, Clever, username and password, or a class code, then records the
 * resulting session locally. For most paths it stores the token and profile type, remaps the
 * stored user mode, refreshes AccountManager, fetches the instructor or student profile and
 * upserts it into the local repository. LoginSuccessAsync is the shared last step and starts a
 * program sync and a server data refresh. Analytics events are tracked before any settings change,
 * so their "from" value reflects the mode the user had before signing in. Logout and SafeLogout
 * undo the local session; only Logout also clears the account database.
 */
using LorveRix;
using EduAnalytics = LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SyriDex.Services
{
    /// <summary>
    /// Windows app's AccountService (Pure code with UI not allowed)
    /// </summary>
    public class AccountService : IAccountService
    {
        /// <summary>
        /// Resolved from the app's service container when the service is constructed;
        /// LoginSuccessAsync uses it to sync programs.
        /// </summary>
        private IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));
        public async Task<Models.GoogleSSOLoginResponse> LoginGoogle(CancellationTokenSource cancellationTokenSource)
        {
            try
            {

                // Tracked before the Google flow starts, so PropertyFromType still sees the
                // pre-login user mode.
                EduAnalytics.AnalyticsService.Instance.Track(new EduAnalytics.AnalyticsEvent
                {
                    EventName = "sign in tapped",
                    Properties = new Dictionary<string, string>
                {
                    { "from", PropertyFromType() },
                    { "type", "google" }
                }
                });

                var googleAuth = new Helpers.GoogleAuthHelper();
                var googelTokenResponse = await googleAuth.LoginGoogle(cancellationTokenSource);
                // The method returns null when the helper yields no token response, when
                // cancellation was requested during the browser step, or when any exception is
                // caught and logged.
                if (googelTokenResponse != null && !cancellationTokenSource.IsCancellationRequested)
                {
                    var accessToken = googelTokenResponse["access_token"];
                    var googleProfile = await googleAuth.GetUserProfile(accessToken);
                    var googleIdToken = googelTokenResponse["id_token"];
                    // The profile's Token is overwritten with the Google ID token, which is also
                    // what the server login below receives.
                    googleProfile.Token = googleIdToken;
                    // The string overload performs the server login and all local state changes;
                    // this wrapper only adds the Google profile to its result.
                    var response = await LoginGoogle(googleIdToken);
                    return new Models.GoogleSSOLoginResponse()
                    {
                        IsSuccessful = response.IsSuccessful,
                        PlatformError = response?.PlatformError,
                        GoogleProfile = googleProfile
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "AccountSignInControlViewModel.LoginGoogle Error");
            }
            return null;
        }

        public async Task<ServerResponse<EduGoogleSSOLoginResponse>> LoginGoogle(string googleIdToken)
        {
            var loginResponse = await SytavanEduApiService.Instance.Account.LoginGoogle(googleIdToken);
            // A null or unsuccessful response is returned unchanged and no local settings are
            // touched.
            if (loginResponse?.IsSuccessful ?? false)
            {
                var profile = loginResponse.Data;
                // A successful response with no profile or an empty token is still returned as-is,
                // but nothing is stored and no sync runs.
                if (profile != null && !string.IsNullOrEmpty(profile.Token))
                {
                    LocalUserSettings.Instance.SetUserToken(profile.Token);
                    LocalUserSettings.Instance.SetUserProfileType(profile.ProfileType);

                    var userType = LocalUserSettings.Instance.UserType;
                    // Mode remapping: Classroom, Guest and StudyHalLTI become Personal, Personal
                    // stays, and any other mode becomes Home.
                    if (userType == UserMode.Classroom || userType == UserMode.Guest || userType == UserMode.StudyHalLTI)
                    {
                        // if user mode is guest or classroom, we should switch it to personal mode
                        LocalUserSettings.Instance.SetUserType(UserMode.Personal);
                    }
                    else if (userType != UserMode.Personal)
                    {
                        // if not personal mode, we should set it to home mode
                        LocalUserSettings.Instance.SetUserType(UserMode.Home);
                    }

                    // Runs after the token, profile type and mode are stored; LoginSuccessAsync
                    // refreshes AccountManager again later.
                    AccountManager.Instance.Refresh();

                    // Only Instructor takes the instructor endpoint; every other profile type is
                    // fetched and stored as a student.
                    if (profile.ProfileType == EduProfileType.Instructor)
                    {
                        var instructorProfile = await SytavanEduApiService.Instance.Account.GetInstructorProfile();
                        await SytavanEduRepository.Instance.Accounts.UpsertAsync(instructorProfile);
                    }
                    else
                    {
                        var studentProfile = await SytavanEduApiService.Instance.Account.GetStudentProfile();
                        await SytavanEduRepository.Instance.Accounts.UpsertAsync(studentProfile);
                    }

                    await LoginSuccessAsync();
                }
            }
            return loginResponse;
        }

        public async Task<bool> LoginClever(string accessToken, string profileType)
        {

            EduAnalytics.AnalyticsService.Instance.Track(new EduAnalytics.AnalyticsEvent
            {
                EventName = "sign in tapped",
                Properties = new Dictionary<string, string>
                {
                    { "from", PropertyFromType() },
                    { "type", "clever" }
                }
            });

            // Clever sign-in makes no login call of its own: the access token is stored directly
            // as the user token. If either argument is null or empty it returns false and changes
            // nothing, although the analytics event has already been sent.
            if (!string.IsNullOrEmpty(accessToken) && !string.IsNullOrEmpty(profileType))
            {
                // The comparison ignores case, so "Instructor" or "INSTRUCTOR" map to Instructor,
                // while any other non-empty value, such as "teacher", maps to Student.
                var eduProfileType = profileType.ToLowerInvariant().Equals("instructor") ? EduProfileType.Instructor : EduProfileType.Student;

                LocalUserSettings.Instance.SetUserToken(accessToken);
                LocalUserSettings.Instance.SetUserProfileType(eduProfileType);

                var userType = LocalUserSettings.Instance.UserType;
                if (userType == UserMode.Classroom || userType == UserMode.Guest || userType == UserMode.StudyHalLTI)
                {
                    // if user mode is guest or classroom, we should switch it to personal mode
                    LocalUserSettings.Instance.SetUserType(UserMode.Personal);
                }
                else if (userType != UserMode.Personal)
                {
                    // if not personal mode, we should set it to home mode
                    LocalUserSettings.Instance.SetUserType(UserMode.Home);
                }

                AccountManager.Instance.Refresh();

                if (eduProfileType == EduProfileType.Instructor)
                {
                    var instructorProfile = await SytavanEduApiService.Instance.Account.GetInstructorProfile();
                    await SytavanEduRepository.Instance.Accounts.UpsertAsync(instructorProfile);
                }
                else
                {
                    var studentProfile = await SytavanEduApiService.Instance.Account.GetStudentProfile();
                    await SytavanEduRepository.Instance.Accounts.UpsertAsync(studentProfile);
                }

                await LoginSuccessAsync();
                return true;
            }
            return false;
        }


        public async Task<ServerResponse<EduProfile>> LoginSytavan(string username, string password)
        {

            EduAnalytics.AnalyticsService.Instance.Track(new EduAnalytics.AnalyticsEvent
            {
                EventName = "sign in tapped",
                Properties = new Dictionary<string, string>
            {
                { "from", PropertyFromType() },
                { "type", "sytavan" }
            }
            });

            var loginResponse = await SytavanEduApiService.Instance.Account.LoginSytavan(username, password);
            // Unlike the Google path, there is no token check here; a successful response is used
            // directly.
            if (loginResponse?.IsSuccessful ?? false)
            {
                var response = loginResponse.Data;
                LocalUserSettings.Instance.SetUserToken(response.Token);
                LocalUserSettings.Instance.SetUserProfileType(response.ProfileType);

                var userType = LocalUserSettings.Instance.UserType;
                if (userType == UserMode.Classroom || userType == UserMode.Guest || userType == UserMode.StudyHalLTI)
                {
                    // if user mode is guest or classroom, we should switch it to personal mode
                    LocalUserSettings.Instance.SetUserType(UserMode.Personal);
                }
                else if (userType != UserMode.Personal)
                {
                    // if not personal mode, we should set it to home mode
                    LocalUserSettings.Instance.SetUserType(UserMode.Home);
                }

                AccountManager.Instance.Refresh();

                EduProfile eduProfile;
                if (response.ProfileType == EduProfileType.Instructor)
                {
                    eduProfile = await SytavanEduApiService.Instance.Account.GetInstructorProfile();
                    // The fetched profile is cast to the concrete type for the upsert and is then
                    // returned as EduProfile along with the login's HTTP code.
                    await SytavanEduRepository.Instance.Accounts.UpsertAsync((Instructor)eduProfile);
                }
                else // student profile needs to fetch from server
                {
                    eduProfile = await SytavanEduApiService.Instance.Account.GetStudentProfile();
                    await SytavanEduRepository.Instance.Accounts.UpsertAsync((Student)eduProfile);
                }
                await LoginSuccessAsync();
                return new ServerResponse<EduProfile>(loginResponse.HttpCode, eduProfile);
            }
            // On failure a new response carries only the HTTP code and platform error, with no
            // profile.
            return new ServerResponse<EduProfile>(loginResponse.HttpCode, loginResponse.PlatformError) { };
        }

        public async Task<ServerResponse<EduLoginResponse>> LoginFastClass(FastClassInfoResponse fastClassInfoResponse, string firstName, string lastInitial)
        {
            // Class-code sign-in always reports "classroom" as its origin, whatever the current
            // mode is.
            EduAnalytics.AnalyticsService.Instance.Track(new EduAnalytics.AnalyticsEvent
            {
                EventName = "sign in tapped",
                Properties = new Dictionary<string, string>
                {
                    { "from", "classroom" },
                    { "type", "classcode" }
                }
            });
            var loginResponse = await SytavanEduApiService.Instance.Account.LoginClassCode(fastClassInfoResponse.ClassCode, firstName, lastInitial);
            if (loginResponse?.IsSuccessful ?? false)
            {
                LocalUserSettings.Instance.SetUserToken(loginResponse.Data.Token);
                LocalUserSettings.Instance.SetUserProfileType(loginResponse.Data.ProfileType);
                // The mode is forced to Classroom instead of being remapped, and the class id,
                // code and name are saved. No profile is fetched or upserted on this path.
                LocalUserSettings.Instance.SetUserType(UserMode.Classroom);
                LocalUserSettings.Instance.SetClasscode(fastClassInfoResponse.Id, fastClassInfoResponse.ClassCode, fastClassInfoResponse.Name);
                await LoginSuccessAsync();
            }
            return loginResponse;
        }

        public async Task<ServerResponse<object>> ResendActivationEmail(string email, string username)
        {
            // Tried in this order: a valid email in email is sent as the email; otherwise a valid
            // email in username is sent as the email; otherwise a non-empty username is sent as
            // the username. As a last resort, email is sent in the username slot. For example,
            // email "abc" with an empty username falls through to that last call.
            if (Helpers.RegexHelper.IsValidEmail(email))
            {
                return await SytavanEduApiService.Instance.Account.ResendActivationEmail(email, default);
            }
            else if (Helpers.RegexHelper.IsValidEmail(username))
            {
                return await SytavanEduApiService.Instance.Account.ResendActivationEmail(username, default);
            }
            else if (!string.IsNullOrEmpty(username))
            {
                return await SytavanEduApiService.Instance.Account.ResendActivationEmail(default, username);
            }
            return await SytavanEduApiService.Instance.Account.ResendActivationEmail(default, email);
        }

        public async Task Logout()
        {
            // The account database is cleared before settings are reset, so AccountManager.Refresh
            // runs against both an empty store and reset settings.
            await SytavanEduRepository.Instance.Accounts.ClearDatabaseAsync();
            LocalUserSettings.Instance.Reset();
            AccountManager.Instance.Refresh();
        }

        /// <summary>
        /// Manually to clear user setting, it is mostly for login fails, token expires handling
        /// </summary>
        public void SafeLogout()
        {
            // Same reset as Logout but leaves the account database intact.
            LocalUserSettings.Instance.Reset();
            AccountManager.Instance.Refresh();
        }

        private async Task LoginSuccessAsync()
        {
            // Runs after the sign-in paths have stored their token and mode, so the refresh sees
            // the new session.
            AccountManager.Instance.Refresh();
            // Wipe out refresh time to ensure data sync.
            LocalUserSettings.Instance.SetLastMyProgramsRefresh(DateTimeOffset.MinValue);
            // Has to follow the reset of the last-refresh time above, so the sync does not treat
            // existing data as current.
            await _dataService.SyncProgramChangesAsync(true);
            // The new session's curriculum data, tags and AI configuration.
            await Helpers.UpdateLocalDataFromServer.Instance.RefreshAsync(true);
        }

        private string PropertyFromType()
        {
            // Guest, Classroom and Personal report "classroom"; Home, StudyHalLTI and any other
            // mode report "home".
            switch (LocalUserSettings.Instance.UserType)
            {
                case UserMode.Guest:
                case UserMode.Classroom:
                case UserMode.Personal:
                    return "classroom";
                default:
                    return "home";
            }
        }
    }
}
