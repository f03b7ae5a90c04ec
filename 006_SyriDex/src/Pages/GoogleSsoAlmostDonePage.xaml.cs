/*
 * Code-behind for the final sign-up step after a Google sign-in, which shows the terms and privacy
 * consent text and submits the registration. The constructor builds the legal text from view-model
 * strings. OnNavigatedTo stores the sign-up object and user type, which Page_Loaded and the submit
 * handler then read. Submit stays enabled only while both consent checkboxes are ticked. On
 * submit, the user type picks which registration call runs and where the page navigates after
 * success.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels.AccountCreation;
using System.Collections.Generic;
using Windows.UI;
using Microsoft.UI.Xaml.Documents;
using CommunityToolkit.WinUI.Connectivity;
using Sytavan.Edu.Helper;

namespace SyriDex.Pages
{
    public sealed partial class GoogleSsoAlmostDonePage : Page
    {
        /// <summary>
        /// Created in the constructor before AddLegalText runs, because that method reads its Terms
        /// and Privacy strings.
        /// </summary>
        private GoogleSsoAlmostDoneViewModel ViewModel;
        /// <summary>
        /// Set only when navigation passes a SignUpNaviagtionObject; the submit handler reads its
        /// Profile and frame without a null check.
        /// </summary>
        private SignUpNaviagtionObject _naviagtionObject;
        /// <summary>
        /// Copied from the navigation parameter; decides both the view-model layout and the
        /// registration branch taken on submit.
        /// </summary>
        private SignUpUserType _userType;
        
        public GoogleSsoAlmostDonePage()
        {
            // InitializeComponent must run first so that LegalStackPanel exists when AddLegalText
            // inserts into it.
            this.InitializeComponent();
            ViewModel = new GoogleSsoAlmostDoneViewModel();
            
            AddLegalText();
            
        }
        
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var param = e.Parameter as SignUpNaviagtionObject;
            if (param != null)
            {
                _naviagtionObject = param;
                _userType = param.userType;
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Relies on OnNavigatedTo having already stored _userType, which the frame does before
            // the page is loaded.
            ViewModel.UpdateView(_userType);
        }

        private void AddLegalText()
        {
            TextBlock termsText = new TextBlock();
            termsText.TextWrapping = TextWrapping.Wrap;

            HyperlinkHelper helper = new HyperlinkHelper();

            // Fully opaque, with red 24, green 172 and blue 242; used for every link on the page.
            Color linkColor = Color.FromArgb(255, 24, 172, 242);

            // TermsBody is expected to hold one {…} placeholder: text before '{' goes before the
            // link and text after '}' goes after it, and the braced text is replaced by
            // TermsTitle. Without a '}' textAfterLink has one element and textAfterLink[1] throws.
            var textBeforeLink = ViewModel.TermsBody.Split('{');
            var textAfterLink = ViewModel.TermsBody.Split('}');

            termsText.Inlines.Add(helper.CreateTextRun(textBeforeLink[0]));
            termsText.Inlines.Add(helper.CreateHyperLink(ViewModel.TermsTitle, "https://legal.example/pages/terms-of-use", linkColor));
            termsText.Inlines.Add(helper.CreateTextRun(textAfterLink[1]));
            // Inserted at index 1 of the panel first; the index 3 used for the privacy block is
            // counted after this insert.
            LegalStackPanel.Children.Insert(1, termsText);

            TextBlock privacyText = new TextBlock();
            privacyText.TextWrapping = TextWrapping.Wrap;   
            
            // The privacy body may hold two {…} placeholders, one for each policy link; the braced
            // text is dropped and replaced by PolicyLinkText1 and PolicyLinkText2.
            var links = ViewModel.PrivacyBody.Split('{');

            List<string> parts = new List<string>();

            if (links.Length > 1)
            {
                foreach (var item in links)
                {
                    // For "Read {a} and {b}." the split gives "Read ", "a} and " and "b}."; pieces
                    // with '}' keep only the text after it, so parts becomes "Read ", " and " and
                    // ".".
                    if (item.Contains('}'))
                    {
                        var splitItem = item.Split("}");
                        parts.Add(splitItem[1]);
                    }
                    else
                    {
                        parts.Add(item);
                    }
                }
                
                privacyText.Inlines.Add(helper.CreateTextRun(parts[0]));
                privacyText.Inlines.Add(helper.CreateHyperLink(ViewModel.PolicyLinkText1, "https://legal.example/pages/privacy", linkColor));
                privacyText.Inlines.Add(helper.CreateTextRun(parts[1]));
                privacyText.Inlines.Add(helper.CreateHyperLink(ViewModel.PolicyLinkText2, "https://edu.legal.example/child-policy", linkColor));

                // Parts has three entries only when there are two placeholders; the third is the
                // trailing text after the second link, which may be empty.
                if (parts.Count == 3)
                {
                    privacyText.Inlines.Add(helper.CreateTextRun(parts[2]));
                }
            }
            else
            {
                // When there are no placeholders, the whole body is shown first and the two links
                // are appended after it, separated by spaces.
                privacyText.Inlines.Add(helper.CreateTextRun(ViewModel.PrivacyBody + " "));

                privacyText.Inlines.Add(helper.CreateHyperLink(ViewModel.PolicyLinkText1, "https://legal.example/pages/privacy", linkColor));
                privacyText.Inlines.Add(helper.CreateTextRun(" "));
                privacyText.Inlines.Add(helper.CreateHyperLink(ViewModel.PolicyLinkText2, "https://edu.legal.example/child-policy", linkColor));
            }

            // Index 3 places the privacy block after the terms block and whatever element sits
            // between them in the panel.
            LegalStackPanel.Children.Insert(3, privacyText);
        }

        private async void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            if (_userType == SignUpUserType.TEACHER)
            {
                // Teachers register with given and family names; on success the page's parent
                // frame moves to the main navigation page.
                var response = await ViewModel.RegisterInstructorGoogleSSO(_naviagtionObject.Profile.GivenName,
                    _naviagtionObject.Profile.FamilyName, _naviagtionObject.Profile.UserName,
                    _naviagtionObject.Profile.EmailAddress, _naviagtionObject.Profile.Token,
                    _naviagtionObject.Profile.RegisterForNewsletter);
                if (response.IsSuccessful)
                {
                    XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
                }
                else
                {
                    // On failure an error dialog is shown and the user stays on this page so they
                    // can try again.
                    await ApplicationDialogHelper.ShowRegistrationError(this.XamlRoot, response);
                }
            }
            else if (_userType == SignUpUserType.PARENT)
            {
                // Parents register without given or family names.
                var response = await ViewModel.RegisterParentGoogleSSO(_naviagtionObject.Profile.UserName,
                    _naviagtionObject.Profile.EmailAddress, _naviagtionObject.Profile.Token,
                    _naviagtionObject.Profile.RegisterForNewsletter);
                if (response.IsSuccessful)
                {
                    XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
                }
                else
                {
                    await ApplicationDialogHelper.ShowRegistrationError(this.XamlRoot, response);
                }
            }
            else if (_userType == SignUpUserType.LEARNER)
            {
                // Learners pass an empty parent email, unlike the young-learner branch below.
                var response = await ViewModel.RegisterStudentGoogleSSO(_naviagtionObject.Profile.GivenName,
                    _naviagtionObject.Profile.UserName, _naviagtionObject.Profile.EmailAddress,
                    _naviagtionObject.Profile.Birthdate.UtcDateTime, "",
                    _naviagtionObject.Profile.Token,
                    _naviagtionObject.Profile.RegisterForNewsletter);
                if (response.IsSuccessful)
                {
                    XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
                }
                else
                {
                    await ApplicationDialogHelper.ShowRegistrationError(this.XamlRoot, response);
                }
            }
            else if (_userType == SignUpUserType.YOUNGLEARNER)
            {
                // Young learners pass the parent email typed on this page along with the birthdate
                // converted to UTC.
                var response = await ViewModel.RegisterStudentGoogleSSO(_naviagtionObject.Profile.GivenName,
                    _naviagtionObject.Profile.UserName, _naviagtionObject.Profile.EmailAddress,
                    _naviagtionObject.Profile.Birthdate.UtcDateTime, ParentEmail.Text,
                    _naviagtionObject.Profile.Token,
                    _naviagtionObject.Profile.RegisterForNewsletter);
                if (response.IsSuccessful)
                {
                    // Stored on the profile before navigating, so the next sign-up page gets the
                    // parent email with the same object.
                    _naviagtionObject.Profile.ParentEmail = ParentEmail.Text;
                    // Unlike the other branches, this one continues the sign-up in the frame
                    // carried by the navigation object rather than leaving for the main navigation
                    // page.
                    _naviagtionObject.frame?.Navigate(typeof(AlmostDoneSignUpPage), _naviagtionObject,
                        XamlControlsHelper.DefaultSlideFromRightTransition);
                }
                else
                {
                    await ApplicationDialogHelper.ShowRegistrationError(this.XamlRoot, response);
                }
            }
            else
            {
                // Any other user type is logged and the user is sent back to the landing page
                // instead of registering.
                Logger.Instance.Error($"GoogleSsoAlmostDonePage signing in with bad user type: {_userType}", false);
                App.NavigateUserToCurrentLandingPage();
            }
        }

        private void TermsCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            // Submit is enabled only when the other checkbox is also ticked, so both consents are
            // needed.
            if (PrivacyCheckbox.IsChecked.Value)
            {
                // Submit was disabled, verify if submission is ok
                SubmitButton.IsEnabled = true;
            }
        }

        private void TermsCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Terms unchecked, submit is always disabled by this
            SubmitButton.IsEnabled = false;
        }

        private void PrivacyCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            if (TermsCheckbox.IsChecked.Value)
            {
                // Submit was disabled, verify if submission is ok
                SubmitButton.IsEnabled = true;
            }
        }

        private void PrivacyCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Privacy unchecked, submit is always disabled by this
            SubmitButton.IsEnabled = false;
        }
    }
}
