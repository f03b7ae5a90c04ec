/*
 * Code-behind for a sign-up form that serves teacher, parent and learner accounts. Navigation
 * hands the page a user type, a frame and a profile; the load handler lays the form out for that
 * type, and the constructor builds the terms and privacy sentences with inline hyperlinks from
 * view-model text. Text and checkbox changes keep the submit button enabled only while every
 * required field for the type is filled. Submitting runs the dialog-driven checks, calls the
 * matching registration method and, on success, moves the caller's frame forward with a new
 * profile built from the form.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Media;
using SyriDex.Models;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using SyriDex.ViewModels.AccountCreation;
using System.Collections.Generic;
using Windows.UI;
using Microsoft.UI;
using Microsoft.UI.Xaml.Data;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.UI.Controls;
using System.Threading.Tasks;

namespace SyriDex.Pages;
public sealed partial class SignUpPage : Page
{
    /// <summary>
    /// Set in OnNavigatedTo and read in Page_Loaded, SubmitButton_Click, FieldsVerified and
    /// SetSubmitButtonEnabledBasedOnFilledOutStatus to choose the layout, the checks and the
    /// registration call.
    /// </summary>
    private SignUpUserType _userType;
    private SignUpViewModel ViewModel;
    /// <summary>
    /// Frame used for the forward navigation after a successful registration; when it is null that
    /// navigation is skipped.
    /// </summary>
    private Frame _landingScreenRootFrame;
    /// <summary>
    /// Only the learner path reads this, for its Birthdate.
    /// </summary>
    private UserProfile _userProfile;

    public SignUpPage()
    {
        InitializeComponent();
        // The view model must exist before AddLegalText, which reads its terms and privacy
        // strings.
        ViewModel = new SignUpViewModel();
        AddLegalText();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // The parameter must be a SignUpNaviagtionObject: another type throws
        // InvalidCastException, and a null parameter throws on the next line.
        SignUpNaviagtionObject newUserInformation = (SignUpNaviagtionObject)e.Parameter;
        _userType = newUserInformation.userType;
        _landingScreenRootFrame = newUserInformation.frame;
        _userProfile = newUserInformation.Profile;
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // Runs at load, so it uses the user type stored by OnNavigatedTo.
        ViewModel.UpdateView(_userType);
        // Learners get a different grid layout: user name and email share the first row, and the
        // password boxes and length meter move to the left columns.
        if (_userType == SignUpUserType.LEARNER)
        {
            UserName.SetValue(Grid.ColumnProperty, 2);
            Email.SetValue(Grid.ColumnProperty, 4);
            Email.SetValue(Grid.RowProperty, 0);

            PasswordBox.SetValue(Grid.ColumnProperty, 0);
            ConfirmPasswordBox.SetValue(Grid.ColumnProperty, 2);

            PasswordLengthStatus.SetValue(Grid.ColumnProperty, 0);
            PasswordLengthGrid.SetValue(Grid.ColumnProperty, 0);
        }
    }


    private void AddLegalText()
    {
        HyperlinkHelper hyperlinkHelper = new HyperlinkHelper();

        Color HyperlinkColor = Color.FromArgb(0xff, 0x18, 0xAC, 0xF2); /* Selected from figma */
        // Splitting on '{' keeps everything before the first opening brace as textBeforeLink[0].
        string[] textBeforeLink = ViewModel.TermsBody.Split('{');
        // The terms body carries one placeholder in braces: the run before '{' and the run after
        // '}' frame the link, and the text between the braces is dropped in favour of TermsTitle.
        // A body without '}' makes textAfterLink[1] throw.
        string[] textAfterLink = ViewModel.TermsBody.Split('}');


        TermsOfUseAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun(textBeforeLink[0]));
        TermsOfUseAgreement.Inlines.Add(hyperlinkHelper.CreateHyperLink(ViewModel.TermsTitle, "https://company.example/pages/terms-of-use", HyperlinkColor));
        TermsOfUseAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun(textAfterLink[1]));


        // The privacy body may hold two brace placeholders. Each piece after a '{' keeps only its
        // text past the '}', so "Read {a} and {b} now" gives "Read ", " and ", " now" and the
        // second link goes between the last two.
        string[] policySplitted = ViewModel.PrivacyBody.Split('{');
        List<string> policySplittedList = new List<string>();

        // Length above 1 means there was at least one '{', so policySplittedList[1] exists.
        if (policySplitted.Length > 1)
        {
            foreach (string str in policySplitted)
            {
                if (str.Contains('}'))
                {
                    string[] closingSplit = str.Split('}');
                    policySplittedList.Add(closingSplit[1]);
                }
                else
                {
                    policySplittedList.Add(str);
                }
            }


            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun(policySplittedList[0]));
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateHyperLink(ViewModel.PolicyLinkText1, "https://company.example/pages/privacy", HyperlinkColor));
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun(policySplittedList[1]));
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateHyperLink(ViewModel.PolicyLinkText2, "https://edu.company.example/child-policy", HyperlinkColor));
            // A trailing run is added only when there are exactly three pieces; when there are
            // more, anything after the third is dropped.
            if (policySplittedList.Count == 3)
            {
                PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun(policySplittedList[2]));
            }
        }
        else
        {
            // With no placeholder the whole body comes first, then both links separated by a
            // single space run.
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun($"{ViewModel.PrivacyBody} "));
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateHyperLink(ViewModel.PolicyLinkText1, "https://company.example/pages/privacy", HyperlinkColor));
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateTextRun(" "));
            PrivacyPoliciesAgreement.Inlines.Add(hyperlinkHelper.CreateHyperLink(ViewModel.PolicyLinkText2, "https://edu.company.example/child-policy", HyperlinkColor));
        }
    }

    private async void SubmitButton_Click(object sender, RoutedEventArgs e)
    {
        // FieldsVerified shows its own dialog on failure, so nothing more happens here when it
        // returns false.
        if (await FieldsVerified())
        {
            // Stays false for a user type matched by none of the branches, so no navigation
            // happens then.
            bool nextStep = false;
            if (_userType == SignUpUserType.TEACHER)
            {
                var response = await ViewModel.RegisterInstructor(FirstName.Text, LastName.Text, UserName.Text,
                                                Email.Text, PasswordBox.Password, false,
                                                TermsCheckbox.IsChecked.Value, PrivacyCheckbox.IsChecked.Value, SoftwareConsentCheckbox.IsChecked.Value,
                                                SchoolOrOrganizationName.Text, SignatureBox.Text);
                nextStep = response.IsSuccessful;
                if (!(response.IsSuccessful))
                {
                    await ApplicationDialogHelper.ShowRegistrationError(XamlRoot, response);
                }
            }
            else if (_userType == SignUpUserType.PARENT)
            {
                var response = await ViewModel.RegisterParent(FirstName.Text, LastName.Text, UserName.Text, Email.Text, PasswordBox.Password, false,
                                                TermsCheckbox.IsChecked.Value, PrivacyCheckbox.IsChecked.Value, SoftwareConsentCheckbox.IsChecked.Value,
                                                SignatureBox.Text);
                nextStep = response.IsSuccessful;
                if (!(response.IsSuccessful))
                {
                    await ApplicationDialogHelper.ShowRegistrationError(XamlRoot, response);
                }
            }
            else if (_userType == SignUpUserType.LEARNER)
            {
                // The learner call uses the birth date from the profile passed in through
                // navigation, plus two fixed flags, and sends no last name, signature or software
                // consent.
                var response = await ViewModel.RegisterStudent(FirstName.Text, UserName.Text, Email.Text,
                                                 PasswordBox.Password, _userProfile.Birthdate.UtcDateTime, true,
                                                 false, TermsCheckbox.IsChecked.Value, PrivacyCheckbox.IsChecked.Value);

                nextStep = response.IsSuccessful;
                if (!(response.IsSuccessful))
                {
                    await ApplicationDialogHelper.ShowRegistrationError(XamlRoot, response);
                }
            }

            if (nextStep)
            {
                // The next page gets a fresh profile built from the current field values, with the
                // newsletter flag always false and the same user type.
                _landingScreenRootFrame?.Navigate(typeof(AlmostDoneSignUpPage),
                                                   new SignUpNaviagtionObject { Profile = new UserProfile { GivenName = FirstName.Text, 
                                                       FamilyName = LastName.Text, Name = UserName.Text, EmailAddress = Email.Text, Password = PasswordBox.Password, RegisterForNewsletter =  false }, userType = _userType },
                                                   XamlControlsHelper.DefaultSlideFromRightTransition);
            }
        }
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which shows a localized error dialog.
    /// Email and password length are not checked here: the submit button is only enabled once a
    /// password of at least 8 characters is entered.
    /// </summary>
    private async Task<bool> FieldsVerified()
    {
        // Parents skip the first-name check here, but SetSubmitButtonEnabledBasedOnFilledOutStatus
        // still requires a first name for every type.
        if (_userType != SignUpUserType.PARENT)
        {
            if (string.IsNullOrEmpty(FirstName.Text))
            {
                await ApplicationDialogHelper.ShowLogInError(XamlRoot, "please_enter_a_first_name".GetLocalized("Resources"), "");
                return false;
            }
        }

        if (_userType == SignUpUserType.TEACHER)
        {
            if (string.IsNullOrEmpty(LastName.Text))
            {
                await ApplicationDialogHelper.ShowLogInError(XamlRoot, "please_enter_a_last_name".GetLocalized("Resources"), "");
                return false;
            }
        }

        if (string.IsNullOrEmpty(UserName.Text))
        {
            await ApplicationDialogHelper.ShowLogInError(XamlRoot, "please_enter_a_user_name".GetLocalized("Resources"), "");
            return false;
        }

        // Only equality is compared, so two empty passwords pass this check.
        if (PasswordBox.Password != ConfirmPasswordBox.Password)
        {
            await ApplicationDialogHelper.ShowLogInError(XamlRoot, "passwords_do_not_match".GetLocalized("Resources"), "");
            return false;
        }

        return true;
    }

    private void SetSubmitButtonEnabledBasedOnFilledOutStatus()
    {
        // Requirements shared by all three types. The password must reach the length in
        // IsPasswordLongEnough, while the confirmation only needs to be non-empty.
        bool shouldBeEnabled = !string.IsNullOrEmpty(FirstName.Text) &&
                               !string.IsNullOrEmpty(UserName.Text) &&
                               !string.IsNullOrEmpty(Email.Text) &&
                               IsPasswordLongEnough() &&
                               !string.IsNullOrEmpty(ConfirmPasswordBox.Password) &&
                               TermsCheckbox.IsChecked.Value &&
                               PrivacyCheckbox.IsChecked.Value;


        // Parents and teachers also need a last name, a signature and software consent; teachers
        // additionally need a school or organization name.
        if (_userType != SignUpUserType.LEARNER)
        {
            shouldBeEnabled = shouldBeEnabled &&
                              !string.IsNullOrEmpty(LastName.Text) &&
                              !string.IsNullOrEmpty(SignatureBox.Text) &&
                              SoftwareConsentCheckbox.IsChecked.Value;

            if (_userType == SignUpUserType.TEACHER)
            {
                shouldBeEnabled = shouldBeEnabled && !string.IsNullOrEmpty(SchoolOrOrganizationName.Text);
            }
        }

        SubmitButton.IsEnabled = shouldBeEnabled;
    }


    /// <summary>
    /// Shared change handler that recomputes the button state from every field rather than only the
    /// one that changed.
    /// </summary>
    private void FormFilledOutStatusChanged(object sender, RoutedEventArgs e)
    {
        SetSubmitButtonEnabledBasedOnFilledOutStatus();
    }

    private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        // The meter is updated first, then the button state; both read the current PasswordBox
        // value.
        UpdatePasswordLengthUi();
        SetSubmitButtonEnabledBasedOnFilledOutStatus();
    }

    private void UpdatePasswordLengthUi()
    {
        // Four pips reflect length tiers: 0 to 7 fills one in red, 8 to 9 two, 10 to 11 three, and
        // 12 or more all four. For example, 9 characters fail the first test (9 < 8 is false) and
        // land in the second branch with two filled pips.
        int passwordLength = PasswordBox.Password.Length;
        // An empty password hides the meter. The branches below still run and set the first-tier
        // status text.
        PasswordLengthGrid.Visibility = passwordLength == 0 ? Visibility.Collapsed : Visibility.Visible;
        PasswordLengthStatus.Visibility = passwordLength == 0 ? Visibility.Collapsed : Visibility.Visible;

        var whiteBrushFull = new SolidColorBrush(Microsoft.UI.Colors.White);
        // Unfilled pips get a white fill and this resource's outline. The cast throws if the
        // resource is not a SolidColorBrush.
        var greyBrushOutline = (SolidColorBrush)Application.Current.Resources["sprk_grey"];


        if (passwordLength < 8)
        {
            var redSolidBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0xF5, 0x40, 0x55));

            PasswordLengthPip1.Stroke = redSolidBrush;
            PasswordLengthPip1.Fill = redSolidBrush;

            PasswordLengthPip2.Fill = whiteBrushFull;
            PasswordLengthPip2.Stroke = greyBrushOutline;

            PasswordLengthPip3.Fill = whiteBrushFull;
            PasswordLengthPip3.Stroke = greyBrushOutline;

            PasswordLengthPip4.Fill = whiteBrushFull;
            PasswordLengthPip4.Stroke = greyBrushOutline;

            ViewModel.PasswordLengthStatus = "password_too_short".GetLocalized("Resources");

            //Too Short
        }
        else if (passwordLength < 10)
        {
            var orangeSolidBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xB8, 0x1C));

            PasswordLengthPip1.Stroke = orangeSolidBrush;
            PasswordLengthPip1.Fill = orangeSolidBrush;

            PasswordLengthPip2.Fill = orangeSolidBrush;
            PasswordLengthPip2.Stroke = orangeSolidBrush;

            PasswordLengthPip3.Fill = whiteBrushFull;
            PasswordLengthPip3.Stroke = greyBrushOutline;

            PasswordLengthPip4.Fill = whiteBrushFull;
            PasswordLengthPip4.Stroke = greyBrushOutline;

            ViewModel.PasswordLengthStatus = "weak_password_length".GetLocalized("Resources");



            //Weak pass
        }
        else if (passwordLength < 12)
        {
            var greenSolidBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0x78, 0xd3, 0x18));

            PasswordLengthPip1.Stroke = greenSolidBrush;
            PasswordLengthPip1.Fill = greenSolidBrush;

            PasswordLengthPip2.Fill = greenSolidBrush;
            PasswordLengthPip2.Stroke = greenSolidBrush;

            PasswordLengthPip3.Fill = greenSolidBrush;
            PasswordLengthPip3.Stroke = greenSolidBrush;

            PasswordLengthPip4.Fill = whiteBrushFull;
            PasswordLengthPip4.Stroke = greyBrushOutline;

            ViewModel.PasswordLengthStatus = "okay_password_length".GetLocalized("Resources");
            //Okay Pass

        }

        else
        {
            var blueSolidBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0xB2, 0xE3));

            PasswordLengthPip1.Stroke = blueSolidBrush;
            PasswordLengthPip1.Fill = blueSolidBrush;

            PasswordLengthPip2.Fill = blueSolidBrush;
            PasswordLengthPip2.Stroke = blueSolidBrush;

            PasswordLengthPip3.Fill = blueSolidBrush;
            PasswordLengthPip3.Stroke = blueSolidBrush;

            PasswordLengthPip4.Fill = blueSolidBrush;
            PasswordLengthPip4.Stroke = blueSolidBrush;

            ViewModel.PasswordLengthStatus = "good_password_length".GetLocalized("Resources");
            //Good password
        }
    }

    private bool IsPasswordLongEnough()
    {
        // The 8-character minimum matches the first tier boundary of the length meter.
        return PasswordBox.Password.Length >= 8;
    }
}
