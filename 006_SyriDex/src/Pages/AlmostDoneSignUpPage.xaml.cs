/*
 * Finishes the sign-up flow on a page that receives a SignUpNaviagtionObject when navigated to,
 * keeps its profile and user type, and builds the body text from the view model once loaded. Young
 * learners get centred plain text, and every other user type gets text with an inline link. The
 * buttons either set a local user mode and continue, log in with the stored profile and go to
 * MainNavigationPage, or resend the activation email. Each outcome that fails is shown in a
 * dialog.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;

using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.AccountCreation;

using WinRT;

namespace SyriDex.Pages;

public sealed partial class AlmostDoneSignUpPage : Page
{
    /// <summary>
    /// Created in the constructor, so it exists before OnNavigatedTo or Page_Loaded use it.
    /// </summary>
    private AlmostDoneSignUpViewModel ViewModel;
    SignUpUserType _userType;
    /// <summary>
    /// Stays null unless the navigation parameter was a SignUpNaviagtionObject, which is why every
    /// profile read below uses null-conditional access.
    /// </summary>
    SignUpNaviagtionObject _naviagtionObject;

    public AlmostDoneSignUpPage()
    {
        this.InitializeComponent();
        ViewModel = new AlmostDoneSignUpViewModel();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // The as cast yields null for any other parameter type, leaving both fields at their
        // defaults.
        var result = e.Parameter as SignUpNaviagtionObject;

        if (result != null)
        {
            _naviagtionObject = result;
            _userType = result.userType;
        }
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // UpdateView runs first so that Body2 reflects the user type before either branch reads
        // it.
        ViewModel.UpdateView(_userType);

        if (_userType != SignUpUserType.YOUNGLEARNER)
        {
            CreateWhitelistLink();
        }
        else
        {
            // Young learners see Body2 as centred plain text with no link.
            BodyText1.HorizontalAlignment = HorizontalAlignment.Center;
            TextWithLink.Text = ViewModel.Body2;
            TextWithLink.TextAlignment = Microsoft.UI.Xaml.TextAlignment.Center;
        }
    }

    private void CreateWhitelistLink()
    {
        var hyperlinkHelper = new HyperlinkHelper();

        // Body2 must hold at least four segments separated by '|'. For example, "A|B|C|D" renders
        // text A, link B, text C, a blank line, then D. Fewer segments makes the indexing below
        // throw IndexOutOfRangeException.
        string[] parts = ViewModel.Body2.Split('|');

        // Fully opaque colour (alpha 255) used only for the link text.
        var blueColor = Windows.UI.Color.FromArgb(255, 24, 172, 242);

        TextWithLink.Inlines.Add(hyperlinkHelper.CreateTextRun(parts[0]));
        TextWithLink.Inlines.Add(hyperlinkHelper.CreateHyperLink(parts[1], "https://help.example/en-US/email-contact-whitelist", blueColor));
        TextWithLink.Inlines.Add(hyperlinkHelper.CreateTextRun(parts[2]));
        TextWithLink.Inlines.Add(new LineBreak());
        TextWithLink.Inlines.Add(new LineBreak());
        TextWithLink.Inlines.Add(hyperlinkHelper.CreateTextRun(parts[3]));
    }

    private void ContinueAsGuestButton_Click(object sender, RoutedEventArgs e)
    {
        // A current mode of Student becomes EducatorStudent. Any other mode becomes Instructor.
        if (LorveRix.Helpers.LocalUserSettings.Instance.UserType == Sytavan.Edu.Models.UserMode.Student)
        {
            // They were a student and working as one, but just created an Edu profile instead.
            // Set them to being educators/students...
            LorveRix.Helpers.LocalUserSettings.Instance.SetUserType(
                Sytavan.Edu.Models.UserMode.EducatorStudent);
        }
        else
        {
            // They were not a student working as a student, so they are just an educators
            LorveRix.Helpers.LocalUserSettings.Instance.SetUserType(
                Sytavan.Edu.Models.UserMode.Instructor);
        }

        var frame = XamlControlsHelper.GetParentFrame(this, true);
        // If no parent frame is found, navigation is skipped silently.
        frame?.Navigate(typeof(MainNavigationPage));
    }

    private async void CompleteSignUpButton_Click(object sender, RoutedEventArgs e)
    {
        // A non-empty profile token selects token login. Otherwise the stored username or email
        // and password are used.
        if (!String.IsNullOrEmpty(_naviagtionObject?.Profile?.Token))
        {
            var response = await ViewModel.LoginGoogle(_naviagtionObject?.Profile?.Token);

            // A null response throws NullReferenceException here.
            if (response.IsSuccessful)
            {
                var frame = XamlControlsHelper.GetParentFrame(this, true);
                frame?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
            }
            else
            {
                await ApplicationDialogHelper.ShowLogInError(this.XamlRoot, response);
            }
        }
        else
        {
            // Falls back to the email address when the username is null or empty. For example, a
            // UserName of "" and an EmailAddress of "a@b" logs in as "a@b".
            var username = !String.IsNullOrEmpty(_naviagtionObject?.Profile?.UserName)
                                ? _naviagtionObject?.Profile?.UserName
                                : _naviagtionObject?.Profile?.EmailAddress;

            var response = await ViewModel.LoginSytavan(username, _naviagtionObject?.Profile?.Password);

            if (response.IsSuccessful)
            {
                var frame = XamlControlsHelper.GetParentFrame(this, true);
                frame?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
            }
            else
            {
                await ApplicationDialogHelper.ShowLogInError(this.XamlRoot, response);
            }
        }
    }

    private async void ResendEmailButton_Click(object sender, RoutedEventArgs e)
    {
        // Both identifiers are passed as-is, and either may be null if the profile is missing.
        var response = await ViewModel.ResendActivationEmail(_naviagtionObject?.Profile?.EmailAddress,
                                                        _naviagtionObject?.Profile?.UserName);

        if (response.IsSuccessful)
        {
            // The success dialog is also handed the response's PlatformError value.
            await ApplicationDialogHelper.ShowResendActivationSuccess<object>(this.XamlRoot, response?.PlatformError);
        }
        else
        {
            // General Platform Error
            await ApplicationDialogHelper.ShowGeneralPlatformError<object>(this.XamlRoot, response?.PlatformError);
        }
    }
}
