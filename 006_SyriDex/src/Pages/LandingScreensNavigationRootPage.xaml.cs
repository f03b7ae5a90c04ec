/*
 * Root of the landing screens. Its ContentFrame starts on HeaderAndContentFramesPage, and the
 * surrounding back button, activity-code button and legal footer are shown or hidden by watching
 * the Navigated events of two frames. ContentFrame_Navigated attaches to the wrapper page's
 * SubHeaderContentFrame when a HeaderAndContentFramesPage arrives and detaches when another page
 * type replaces it, with _landingFramePage linking the two handlers. The back button steps back
 * through the wrapper's inner frames before falling back to ContentFrame. ResetToMainLandingPage
 * clears the saved user type and the back stack, then loads a fresh wrapper page.
 */
using CommunityToolkit.WinUI;

using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.Controls;

using SyriDex.Helpers;
using SyriDex.Models;
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using System;

namespace SyriDex.Pages
{
    public sealed partial class LandingScreensNavigationRootPage : Page
    {
        /// <summary>
        /// Holds the wrapper page whose sub-header frame has SubHeaderContentFrame_Navigated
        /// attached. It is set on the first HeaderAndContentFramesPage seen, and it is cleared,
        /// with the handler detached, when ContentFrame shows any other page type.
        /// </summary>
        HeaderAndContentFramesPage? _landingFramePage;

        public LandingScreensNavigationRootPage()
        {
            InitializeComponent();

            FormatLegalFooterText();

            this.BackButton.Visibility = Visibility.Collapsed;
            // Subscribed before the first Navigate so that the handler also runs for the initial
            // page and captures _landingFramePage.
            ContentFrame.Navigated += ContentFrame_Navigated;
            ContentFrame.Navigate(typeof(HeaderAndContentFramesPage), new HeaderAndContentFramesPageNavigationArgs() { LandingScreenRootFrame = ContentFrame, ResetToMainLandingPage = true });
        }

        private void FormatLegalFooterText()
        {
            try
            {
                // The localized sentence is split at the %1$@, %2$@ and %3$@ markers into four
                // text runs, with the three links placed between them in marker order. For
                // example, "A %1$@ B %2$@ C %3$@ D" gives A, terms link, B, privacy link, C, edu
                // privacy link, D.
                var legalText = "by_continuing_you_agree_to_our_terms_of_use".GetLocalized("Resources");
                var splitText = legalText.Split("%1$@");
                var secondSplitText = splitText[1].Split("%2$@");
                var thirdSplitText = secondSplitText[1].Split("%3$@");

                var hyperlinkColor = Microsoft.UI.Colors.White;

                var hyperlinkHelper = new HyperlinkHelper();

                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateTextRun(splitText[0]));
                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateHyperLink("terms_of_use".GetLocalized("Resources"), "https://vendor.example/pages/terms-of-use", hyperlinkColor));
                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateTextRun(secondSplitText[0]));
                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateHyperLink("privacy_policy".GetLocalized("Resources"), "https://vendor.example/pages/privacy", hyperlinkColor));
                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateTextRun(thirdSplitText[0]));
                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateHyperLink("edu_privacy_policy".GetLocalized("Resources"), "https://edu.vendor.example/child-policy", hyperlinkColor));
                LegalFooterTextBlock.Inlines.Add(hyperlinkHelper.CreateTextRun(thirdSplitText[1]));                
            }
            catch
            {
                // A string that lacks a marker makes one of the [1] indexes go out of range, so
                // the footer is hidden instead of being shown only partly built.
                LegalFooterTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        private void ContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
            if (e.Content is HeaderAndContentFramesPage landingFramePage )
            {
                // The activity-code button is offered only while the wrapper page is shown.
                ActivityCodeButton.Visibility = Visibility.Visible;

                if (_landingFramePage == null)
                {
                    _landingFramePage = landingFramePage;
                    _landingFramePage.SubHeaderContentFrame.Navigated += SubHeaderContentFrame_Navigated;

                    // Checked only when the wrapper page is first captured. If the wrapper already
                    // shows ChooseAccountRolePage, the sub-header handler attached just above has
                    // not run for it, so its hiding rules are applied here instead.
                    if (_landingFramePage.SubHeaderContentFrame.Content is ChooseAccountRolePage)
                    {
                        legalTextViewBox.Visibility = Visibility.Collapsed;
                        ActivityCodeButton.Visibility = Visibility.Collapsed;
                        return;
                    }
                }
            }
            else
            {
                if (_landingFramePage != null)
                {
                    _landingFramePage.SubHeaderContentFrame.Navigated -= SubHeaderContentFrame_Navigated;
                    _landingFramePage = null;
                }

                // Any page other than the wrapper hides the activity-code button.
                ActivityCodeButton.Visibility = Visibility.Collapsed;

                // These sign-in and sign-up pages show no legal footer, and every other
                // non-wrapper page shows it.
                if (e.Content is CleverLoginPage
                    || e.Content is SignUpPage
                    || e.Content is VerifyLearnerAgePage
                    || e.Content is GoogleSsoAlmostDonePage)
                {
                    legalTextViewBox.Visibility = Visibility.Collapsed;
                }
                else
                {
                    legalTextViewBox.Visibility = Visibility.Visible;
                }
            }
        }

        private void SubHeaderContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
            // The role chooser hides both the footer and the activity-code button, and every other
            // sub-header page shows them.
            legalTextViewBox.Visibility = e.Content is ChooseAccountRolePage ? Visibility.Collapsed : Visibility.Visible;
            ActivityCodeButton.Visibility = e.Content is ChooseAccountRolePage ? Visibility.Collapsed : Visibility.Visible;

            // The back button is hidden only on MainLandingPage, where there is nothing earlier to
            // return to.
            BackButton.Visibility = (e.Content is MainLandingPage ? Visibility.Collapsed : Visibility.Visible);

        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Users who have accepted the terms skip the main landing page and go straight to the
            // landing page for their saved mode. UserMode.None, or terms not yet accepted, leaves
            // the current page in place.
            if (LocalUserSettings.Instance.UserType == UserMode.Home && LocalUserSettings.Instance.UserAcceptedTermsOfUse)
            {
                _landingFramePage.NavigateLanding(typeof(HomeLandingPage), true);
            }
            else if (LocalUserSettings.Instance.UserType == UserMode.School && LocalUserSettings.Instance.UserAcceptedTermsOfUse)
            {
                _landingFramePage.NavigateLanding(typeof(SchoolLandingPage), true);
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            ContentFrame.Navigated -= ContentFrame_Navigated;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // Each inner frame that can go back is stepped back, so one click can undo a
            // sub-header step and a top-header step together.
            if (_landingFramePage != null)
            {
                bool anyBackAction = false;
                if (_landingFramePage.SubHeaderContentFrame.CanGoBack)
                {
                    _landingFramePage.SubHeaderContentFrame.GoBack(XamlControlsHelper.DefaultSlideFromRightTransition);
                    anyBackAction = true;
                }

                if (_landingFramePage.TopHeaderFrame.CanGoBack)
                {
                    _landingFramePage.TopHeaderFrame.GoBack(XamlControlsHelper.DefaultSlideFromRightTransition);
                    anyBackAction = true;
                }

                // When neither frame had history, the Home and School landing pages return to the
                // main landing page, StudentLandingPage returns to SchoolLandingPage, and any
                // other page does nothing.
                if (!anyBackAction)
                {
                    if (_landingFramePage.SubHeaderContentFrame.CurrentSourcePageType == typeof(HomeLandingPage)
                        || _landingFramePage.SubHeaderContentFrame.CurrentSourcePageType == typeof(SchoolLandingPage))
                    {
                        _landingFramePage.NavigateMainLanding();
                        return;
                    }
                }
                if (!anyBackAction && _landingFramePage.SubHeaderContentFrame.CurrentSourcePageType == typeof(StudentLandingPage))
                {
                    _landingFramePage.NavigateLanding(typeof(SchoolLandingPage), true);
                    return;
                }
            }
            else
            {
                // Without a wrapper page, the outer ContentFrame's own history is used.
                if (ContentFrame.CanGoBack)
                {
                    ContentFrame.GoBack(XamlControlsHelper.DefaultSlideFromRightTransition);
                }
            }
        }

        private void ActivityCodeButton_Click(object sender, RoutedEventArgs e)
        {
            // HomeLandingPage opens the dialog in Teacher mode, the School and Student landing
            // pages open it in Student mode, and any other page passes None.
            UserMode mode = UserMode.None;
            var currentPageType = _landingFramePage.SubHeaderContentFrame.CurrentSourcePageType;
            if (currentPageType == typeof(HomeLandingPage))
            {
                mode = UserMode.Teacher;
            }
            else if (currentPageType == typeof(SchoolLandingPage) || currentPageType == typeof(StudentLandingPage))
            {
                mode = UserMode.Student;
            }

            ApplicationDialogHelper.ShowActivityCodeDialog(this.XamlRoot, this.Frame, mode);
        }

        public void ResetToMainLandingPage()
        {
            LocalUserSettings.Instance.SetUserType(UserMode.None);

            // The back stack is cleared before navigating, so the back button cannot return to
            // pages from before the reset.
            ContentFrame.BackStack.Clear();
            // ResetToMainLandingPage = true asks the new wrapper to start from its main landing
            // page, the same as in the constructor.
            ContentFrame.Navigate(typeof(HeaderAndContentFramesPage), new HeaderAndContentFramesPageNavigationArgs() { LandingScreenRootFrame = ContentFrame, ResetToMainLandingPage = true }, XamlControlsHelper.DefaultSlideFromRightTransition);
        }
    }
}
