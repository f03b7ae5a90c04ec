/*
 * Supplies fixed content for the student landing screen's sign-in card: localized title, body and
 * button text, a button style taken from the application resources and a packaged image.
 * Everything is assigned once in the constructor, and each property raises a change notification
 * if reassigned later.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;

namespace SyriDex.ViewModels;

internal class StudentLandingViewModel : ObservableObject
{
    private string _accountSignInTitle;
    private string _accountSignInBody;
    private string _accountSignInButtonText;
    private Style _accountSignInButtonColor;
    private Uri _accountSignInImage;

    public string AccountSignInTitle
    {
        get => _accountSignInTitle;
        set => SetProperty(ref _accountSignInTitle, value);
    }

    public string AccountSignInBody
    {
        get => _accountSignInBody;
        set => SetProperty(ref _accountSignInBody, value);
    }

    public string AccountSignInButtonText
    {
        get => _accountSignInButtonText;
        set => SetProperty(ref _accountSignInButtonText, value);
    }

    public Style AccountSignInButtonColor
    {
        get => _accountSignInButtonColor;
        set => SetProperty(ref _accountSignInButtonColor, value);
    }

    public Uri AccountSignInImage
    {
        get => _accountSignInImage;
        set => SetProperty(ref _accountSignInImage, value);
    }
    
    public StudentLandingViewModel()
    {
        AccountSignInTitle = "account_sign_in".GetLocalized();
        AccountSignInBody = "student_landing_account_description".GetLocalized();
        AccountSignInButtonText = "sign_in".GetLocalized();
        // Looks up the ButtonSecondary style in Application.Current.Resources, so those resources
        // must be loaded before this view model is created, and the cast expects the entry to be a
        // Style.
        AccountSignInButtonColor = (Style)Application.Current.Resources["ButtonSecondary"];
        // The ms-appx scheme refers to a file inside the app package.
        AccountSignInImage = new Uri("ms-appx:///Images/LandingScreens/graphic_student_signin.png");
    }
}
