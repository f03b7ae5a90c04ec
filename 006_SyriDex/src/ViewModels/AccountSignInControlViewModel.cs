/*
 * Supplies localized captions and a primary button style for a sign-in control, and passes two
 * kinds of login to an account service taken from the app's service container. LoginGoogle shows a
 * waiting spinner on the XamlRoot of the element given to the constructor. Dismissing that spinner
 * cancels the caller's token source, and the spinner is dismissed in finally whether the login
 * succeeds or fails. Exceptions in that path are logged and become a null result. LoginSytavan has
 * no spinner and no catch, so its exceptions reach the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using SyriDex.Dialogs;
using SyriDex.Models;
using SyriDex.Services;

namespace SyriDex.ViewModels;

public class AccountSignInControlViewModel : ObservableObject
{
    private string _titleText;
    private string _dataProcessingText;
    private string _usernamePlaceholderText;
    private string _passwordPlaceholderText;
    private string _forgotPasswordText;
    private string _orText;
    private string _signInWithCleverText;
    private string _signInWithGoogleText;
    private string _createAccountText;
    private string _buttonText;
    private Style _buttonColor;
    private bool _isEmbeddedInSubFrame;
    /// <summary>
    /// Resolved once per instance when the object is built. If no IAccountService is registered,
    /// GetService yields null and the cast keeps it null, so each login call would fail.
    /// </summary>
    private IAccountService _accountService = (IAccountService)App.Current.Services.GetService(typeof(IAccountService));
    private FrameworkElement _frameworkElement;

    public string TitleText
    {
        get { return _titleText; }
        set { SetProperty(ref _titleText, value); }
    }

    public string DataProcessingText
    {
        get { return _dataProcessingText; }
        set { SetProperty(ref _dataProcessingText, value); }
    }

    public string UsernamePlaceholderText
    {
        get { return _usernamePlaceholderText; }
        set { SetProperty(ref _usernamePlaceholderText, value); }
    }

    public string PasswordPlaceholderText
    {
        get { return _passwordPlaceholderText; }
        set { SetProperty(ref _passwordPlaceholderText, value); }
    }

    public string ForgotPasswordText
    {
        get { return _forgotPasswordText; }
        set { SetProperty(ref _forgotPasswordText, value); }
    }

    public string OrText
    {
        get { return _orText; }
        set { SetProperty(ref _orText, value); }
    }

    public string SignInWithCleverText
    {
        get { return _signInWithCleverText; }
        set { SetProperty(ref _signInWithCleverText, value); }
    }

    public string SignInWithGoogleText
    {
        get { return _signInWithGoogleText; }
        set { SetProperty(ref _signInWithGoogleText, value); }
    }

    public string CreateAccountText
    {
        get { return _createAccountText; }
        set { SetProperty(ref _createAccountText, value); }
    }
    
    public string ButtonText
    {
        get { return _buttonText; }
        set { SetProperty(ref _buttonText, value); }
    }

    public Style ButtonColor
    {
        get { return _buttonColor; }
        set { SetProperty(ref _buttonColor, value); }
    }


    public bool IsEmbeddedInSubFrame
    {
        get { return _isEmbeddedInSubFrame; }
        set { SetProperty(ref _isEmbeddedInSubFrame, value); }
    }

    /// <summary>
    /// The element is only stored here. It must have a XamlRoot by the time LoginGoogle runs,
    /// because the spinner dialog is attached to it.
    /// </summary>
    public AccountSignInControlViewModel(FrameworkElement frameworkElement)
    {
        TitleText = "sign_in".GetLocalized();
        DataProcessingText = "edu_data_storage_sign_in_warning".GetLocalized();
        UsernamePlaceholderText = "email_or_username".GetLocalized();
        PasswordPlaceholderText = "password".GetLocalized();
        ForgotPasswordText = "forgot_password".GetLocalized();
        OrText = "or".GetLocalized();
        SignInWithCleverText = "sign_in_with_clever".GetLocalized();
        SignInWithGoogleText = "sign_in_with_google".GetLocalized();
        CreateAccountText = "create_account".GetLocalized();
        ButtonText = "enter".GetLocalized();
        // The style comes from application-level resources, so ButtonPrimary must be defined or
        // merged there before this constructor runs.
        ButtonColor = (Style)Application.Current.Resources["ButtonPrimary"];
        _frameworkElement = frameworkElement;
    }

    public async Task<GoogleSSOLoginResponse> LoginGoogle(CancellationTokenSource cancellationTokenSource)
    {
        WaitingSpinner waitingSpinnerDialog = null;
        try
        {
            // Setup the loading spinner
            waitingSpinnerDialog = new(_frameworkElement.XamlRoot, true);
            // The show task is discarded rather than awaited, so the login call below starts while
            // the dialog is open instead of waiting for it to close.
            _ = waitingSpinnerDialog.ShowAsync();
            // This links the spinner to the login: if the dialog is dismissed while the service
            // call is running, the token source shared with the service is cancelled.
            waitingSpinnerDialog.OnDismissed += (sender, args) =>
            {
                cancellationTokenSource.Cancel();
            };

            // The same token source the dismiss handler cancels is handed to the service, so any
            // cancellation triggered by dismissal reaches the service through it.
            return await _accountService.LoginGoogle(cancellationTokenSource);
        }
        catch (Exception e)
        {
            Logger.Instance.Error(e, "AccountSignInControlViewModel.LoginGoogle Error", false);
        }
        finally
        {
            // Dismiss the loading spinner
            waitingSpinnerDialog?.Dismiss();
        }
        // Reached only after an exception has been caught, because the successful path returns
        // from inside try.
        return null;
    }

    /// <summary>
    /// Has no spinner, logging or catch, unlike LoginGoogle; the service's result and any exception
    /// go straight to the caller.
    /// </summary>
    public async Task<ServerResponse<EduProfile>?> LoginSytavan(string username, string password)
    {
        return await _accountService.LoginSytavan(username, password);
    }
}
