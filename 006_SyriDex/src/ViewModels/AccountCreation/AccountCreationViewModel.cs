/*
 * Wraps each account-registration call to the API service so that the bound ShowPleaseWait flag is
 * raised before the request and lowered afterwards, even when the request throws. Three
 * password-based methods and three Google sign-on methods share the same try/finally shape. Once
 * the server reports success, the Google variants also log in through the account service with the
 * same token. EnablePleaseWait sends each flag change through the dispatcher queue captured when
 * the view model is created, so the flag is set on that thread even after awaits.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using SyriDex.Services;
using System;
using System.Threading.Tasks;
using Microsoft.UI;
using Windows.UI;
using CommunityToolkit.WinUI;

namespace SyriDex.ViewModels.AccountCreation;

public class AccountCreationViewModel : ObservableObject
{
    /// <summary>
    /// Captured from the constructing thread, so the view model has to be created on a thread that
    /// has a dispatcher queue; EnablePleaseWait relies on it for every flag change.
    /// </summary>
    protected DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    /// <summary>
    /// Resolved from the application's service provider at construction; the cast yields null if no
    /// IAccountService is registered. Only the Google registration paths use it, after a successful
    /// response.
    /// </summary>
    protected IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));

    private string _pleaseWait;
    public string PleaseWait
    {
        get => _pleaseWait;
        set => SetProperty(ref _pleaseWait, value);
    }

    private bool _showPleaseWait;
    public bool ShowPleaseWait
    {
        get => _showPleaseWait;
        set => SetProperty(ref _showPleaseWait, value);
    }

    private string _title;
    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    /// <summary>
    /// Sets the localized texts once; nothing in this class changes them afterwards.
    /// </summary>
    public AccountCreationViewModel()
    {
        PleaseWait = "progress_please_wait".GetLocalized();
        Title = "what_is_your_birthdate".GetLocalized();
    }

    /// <summary>
    /// Raises the wait indicator, passes every argument unchanged to the API service's instructor
    /// registration, and returns its response. The finally block lowers the indicator whether the
    /// call returns or throws, and any exception still reaches the caller.
    /// </summary>
    public async Task<ServerResponse<Instructor>> RegisterInstructor(
        string firstName,
        string lastName,
        string userName,
        string emailAddress,
        string password,
        bool registerForNewsletter,
        bool termsAccepted,
        bool privacyPoliciesAccepted,
        bool softwareConsentGranted,
        string schoolOrOrganizationName,
        string signature
    )
    {
        await EnablePleaseWait(true);
        try
        {
            return await SytavanEduApiService.Instance.Account.RegisterInstructor(
                firstName,
                lastName,
                userName,
                emailAddress,
                password,
                registerForNewsletter,
                termsAccepted,
                privacyPoliciesAccepted,
                softwareConsentGranted,
                schoolOrOrganizationName,
                signature
            );
        }
        finally
        {
            await EnablePleaseWait(false);
        }
    }

    /// <summary>
    /// Same shape as RegisterInstructor but with no organization name; the response is also typed
    /// as an Instructor response.
    /// </summary>
    public async Task<ServerResponse<Instructor>> RegisterParent(
        string firstName,
        string lastName,
        string userName,
        string emailAddress,
        string password,
        bool registerForNewsletter,
        bool termsAccepted,
        bool privacyPoliciesAccepted,
        bool softwareConsentGranted,
        string signature
    )
    {
        await EnablePleaseWait(true);
        try
        {
            return await SytavanEduApiService.Instance.Account.RegisterParent(
                firstName,
                lastName,
                userName,
                emailAddress,
                password,
                registerForNewsletter,
                termsAccepted,
                privacyPoliciesAccepted,
                softwareConsentGranted,
                signature
            );
        }
        finally
        {
            await EnablePleaseWait(false);
        }
    }

    /// <summary>
    /// Passes the birthdate and age-of-consent flag through and takes no software-consent or
    /// signature argument.
    /// </summary>
    public async Task<ServerResponse<Student>> RegisterStudent(
        string firstName,
        string userName,
        string emailAddress,
        string password,
        DateTime birthdate,
        bool isAgeOfConsent,
        bool registerForNewsletter,
        bool termsAccepted,
        bool privacyPoliciesAccepted
    )
    {
        await EnablePleaseWait(true);
        try
        {
            return await SytavanEduApiService.Instance.Account.RegisterStudent(
                firstName,
                userName,
                emailAddress,
                password,
                birthdate,
                isAgeOfConsent,
                registerForNewsletter,
                termsAccepted,
                privacyPoliciesAccepted
            );
        }
        finally
        {
            await EnablePleaseWait(false);
        }
    }

    /// <summary>
    /// After a successful registration the same Google token is used to log in, so the caller gets
    /// the response only once both steps have finished. A failed response skips the login and is
    /// returned as is.
    /// </summary>
    public async Task<ServerResponse<Instructor>> RegisterInstructorGoogleSSO(string firstName, string lastName, string userName, string emailAddress, string googleSSOOauthToken, bool registerForNewsletter)
    {
        await EnablePleaseWait(true);
        try
        {
            var response = await SytavanEduApiService.Instance.Account.RegisterInstructorGoogleSSO(firstName, lastName, userName, emailAddress, googleSSOOauthToken, registerForNewsletter);
            // A null response counts as not successful here, so no login is attempted and null is
            // returned.
            if (response?.IsSuccessful ?? false)
            {
                await _accountService.LoginGoogle(googleSSOOauthToken);
            }
            return response;
        }
        finally
        {
            await EnablePleaseWait(false);
        }
    }

    public async Task<ServerResponse<Instructor>> RegisterParentGoogleSSO(string userName, string emailAddress, string googleSSOOauthToken, bool registerForNewsletter)
    {
        await EnablePleaseWait(true);
        try
        {
            var response = await SytavanEduApiService.Instance.Account.RegisterParentGoogleSSO(userName, emailAddress, googleSSOOauthToken, registerForNewsletter);
            if (response.IsSuccessful)
            {
                await _accountService.LoginGoogle(googleSSOOauthToken);
            }
            return response;
        }
        finally
        {
            await EnablePleaseWait(false);
        }
    }

    public async Task<ServerResponse<Student>> RegisterStudentGoogleSSO(string firstName, string userName, string emailAddress, DateTime birthdate, string guardianAddress, string googleSSOOauthToken, bool registerForNewsletter)
    {
        await EnablePleaseWait(true);
        try
        {
            // The argument order differs from this method's own parameters: the token is passed
            // before birthdate and guardianAddress.
            var response = await SytavanEduApiService.Instance.Account.RegisterStudentGoogleSSO(firstName, userName, emailAddress, googleSSOOauthToken, birthdate, guardianAddress, registerForNewsletter);
            if (response?.IsSuccessful ?? false)
            {
                await _accountService.LoginGoogle(googleSSOOauthToken);
            }
            return response;
        }
        finally
        {
            await EnablePleaseWait(false);
        }
    }

    /// <summary>
    /// Enqueues the flag change on the captured dispatcher queue and awaits its completion, so the
    /// indicator has changed before the caller continues.
    /// </summary>
    public async Task EnablePleaseWait(bool show)
    {
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            ShowPleaseWait = show;
        });
    }
}
