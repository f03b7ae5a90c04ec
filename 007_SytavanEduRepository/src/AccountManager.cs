/*
 * Caches the signed-in user's role flags and profile for the whole process. The flags are read
 * from local settings through the account repository. GetProfile then loads the profile from the
 * database, or from the web API when no row exists or a refresh is forced. RefreshTokenAsync also
 * renews a day-old token and writes the fresh profile back to the database.
 */
namespace Sytavan.Edu.Repository;

using System;
using System.Threading.Tasks;
using Api;
using LorveRix.Helpers;
using Helper;
using Models;
using Sql;

public class AccountManager
{
    /// <summary>
    /// Null means not yet loaded; Refresh(false) uses a null _isAuthenticated to decide whether to
    /// load, and the public properties report null as false.
    /// </summary>
    private bool? _isAuthenticated;
    private bool? _isStudent;
    private bool? _isInstructor;
    private bool? _isParentProfile;
    private EduProfile? _profile;

    /// <summary>
    /// Created on first use of the type; its constructor runs Refresh, so
    /// SytavanEduRepository.Instance must already have database options set by then.
    /// </summary>
    private static readonly AccountManager _accountManager = new AccountManager();

    public static AccountManager Instance => _accountManager;

    public bool IsAuthenticated => _isAuthenticated ?? false;
    public bool IsStudent => _isStudent ?? false;
    public bool IsInstructor => _isInstructor ?? false;
    public bool IsParentProfile => _isParentProfile ?? false;

    public AccountManager()
    {
        // Refresh is async void, so the constructor returns once the synchronous flags are set,
        // before _isParentProfile is assigned; until that awaited lookup finishes, IsParentProfile
        // reads false.
        Refresh(true);
    }

    public async Task<EduProfile?> GetProfile(bool refresh = false)
    {
        // Loads only for an authenticated user, and only when nothing is cached or refresh is
        // true; otherwise the cached profile, possibly null, is returned.
        if ((_profile is null || refresh) && IsAuthenticated)
        {
            try
            {
                if (LocalUserSettings.Instance.UserProfileType == EduProfileType.Instructor)
                {
                    _profile = await SytavanEduRepository.Instance.Accounts
                        .GetInstructorProfile();
                }
                else
                {
                    _profile = await SytavanEduRepository.Instance.Accounts
                        .GetStudentProfile();
                }

                // With refresh true the API is called even when a local row was found, replacing
                // it; RefreshProfile keeps the API result only in _profile and does not write it
                // to the database.
                if (_profile is null || refresh)
                {
                    await RefreshProfile();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed: if the API call throws after a local row was
                // read, that local profile is still returned.
                Logger.Instance.Error(ex, $"AccountManager GetLocalProfile Error");
            }
        }
        return _profile;
    }

    private async Task RefreshProfile()
    {
        if (_isInstructor ?? false)
        {
            _profile = await SytavanEduApiService.Instance.Account.GetInstructorProfile();
        }
        else
        {
            _profile = await SytavanEduApiService.Instance.Account.GetStudentProfile();
        }

    }

    /// <summary>
    /// With refreshFromStorage false this reloads only if nothing was ever loaded; clearing
    /// _profile makes the next GetProfile read it again.
    /// </summary>
    public async void Refresh(bool refreshFromStorage = true)
    {
        if (refreshFromStorage || !_isAuthenticated.HasValue)
        {
            _profile = null;
            _isAuthenticated = SytavanEduRepository.Instance.Accounts.IsAuthenticated();
            _isStudent = SytavanEduRepository.Instance.Accounts.IsStudent();
            _isInstructor = SytavanEduRepository.Instance.Accounts.IsInstructor();

            _isParentProfile = await SytavanEduRepository.Instance.Accounts.IsParentProfile();
        }
    }

    /// <summary>
    /// Always reloads the flags as Refresh(true) does, then renews the token only for an
    /// authenticated user whose token is at least 24 hours old.
    /// </summary>
    public async Task RefreshTokenAsync() {
        _profile = null;
        _isAuthenticated = SytavanEduRepository.Instance.Accounts.IsAuthenticated();
        _isStudent = SytavanEduRepository.Instance.Accounts.IsStudent();
        _isInstructor = SytavanEduRepository.Instance.Accounts.IsInstructor();

        _isParentProfile = await SytavanEduRepository.Instance.Accounts.IsParentProfile();

        if (_isAuthenticated ?? false)
        {
            // For example, a token last updated 25 hours ago is renewed, while one updated 23
            // hours ago is left as is.
            if (LocalUserSettings.Instance.UserToken.LastUpdated <= DateTimeOffset.Now.Subtract(TimeSpan.FromHours(24)))
            {
                var refreshToken = await SytavanEduApiService.Instance.Account.RefreshTokenASync();
                if (refreshToken != null)
                {
                    refreshToken.LastUpdated = DateTimeOffset.Now;
                    LocalUserSettings.Instance.SetUserToken(refreshToken);

                    // After a renewal the profile is fetched from the API and upserted; _profile
                    // stays null, so the next GetProfile reads this stored row.
                    if (_isInstructor == true)
                    {
                        var instructorProfile = await SytavanEduApiService.Instance.Account
                            .GetInstructorProfile();
                        _isParentProfile = instructorProfile.IsParentProfile;
                        await SytavanEduRepository.Instance.Accounts.UpsertAsync(instructorProfile);
                    }
                    else
                    {
                        var studentProfile = await SytavanEduApiService.Instance.Account
                            .GetStudentProfile();
                        await SytavanEduRepository.Instance.Accounts.UpsertAsync(studentProfile);
                    }
                }
            }
        }
    }
}
