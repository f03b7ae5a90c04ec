/*
 * Hosts two frames, a header and a content area, and decides what each shows when the user reaches
 * the landing screens. A reset replaces the header with the robot frame page and chooses the
 * content landing page from the saved user type. A reset happens only on a new navigation whose
 * arguments ask for it. A handler on the content frame switches the header to the account-creation
 * header when the role-choice page appears. The public methods let other pages move the content
 * frame on and pass along the landing root frame taken from the navigation arguments.
 */
using System;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using SyriDex.Helpers;

namespace SyriDex.Pages
{
    public sealed partial class HeaderAndContentFramesPage : Page
    {
        public Frame SubHeaderContentFrame { get { return ContentFrame; } }
        public Frame TopHeaderFrame { get { return HeaderFrame; } }
        
        Frame _landingScreenRootFrame;

        public HeaderAndContentFramesPage()
        {
            InitializeComponent();
            // The cached instance keeps both frames' contents and back stacks, so when the user
            // returns to this page the previous screens are still there.
            NavigationCacheMode = Microsoft.UI.Xaml.Navigation.NavigationCacheMode.Enabled;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The handler is added here and removed in OnNavigatedFrom, so a cached instance that
            // is navigated to again holds one subscription at a time.
            ContentFrame.Navigated += ContentFrame_Navigated;
            var shouldResetToMainLanding = false;
            if (e.Parameter is HeaderAndContentFramesPageNavigationArgs navigationArgs)
            {
                _landingScreenRootFrame = navigationArgs.LandingScreenRootFrame;
                // Back and forward navigations never reset, so the frames keep what they showed
                // before.
                shouldResetToMainLanding = navigationArgs.ResetToMainLandingPage && e.NavigationMode == NavigationMode.New;
            }

            if (shouldResetToMainLanding)
            {
                // Clearing the back stacks first stops Back from reaching pages shown before the
                // reset.
                HeaderFrame.BackStack.Clear();
                ContentFrame.BackStack.Clear();
            
                HeaderFrame.Navigate(typeof(RobotFramePage), null, XamlControlsHelper.DefaultSlideFromLeftTransition);
                // Any user type not listed here, Anonymous included, falls to MainLandingPage.
                switch (LocalUserSettings.Instance.UserType)
                {
                    case UserMode.Guest or UserMode.Personal or UserMode.GuardianTeacher :
                        ContentFrame.Navigate(typeof(HomeLandingPage), _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromLeftTransition);
                        break;
                    case UserMode.Educator or UserMode.Student or UserMode.PersonalTeacher or UserMode.Caregiver :
                        ContentFrame.Navigate(typeof(SchoolLandingPage), _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromLeftTransition);
                        break;
                    default:
                        ContentFrame.Navigate(typeof(MainLandingPage), _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromLeftTransition);
                        break;
                }
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            ContentFrame.Navigated -= ContentFrame_Navigated;
        }
        
        public void NavigateMainLanding()
        {
            LocalUserSettings.Instance.SetUserType(UserMode.Anonymous);
            // The mode becomes Anonymous, which matches the default branch of the reset switch.
            ContentFrame.Navigate(typeof(MainLandingPage), _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromRightTransition);
        }
        
        public void NavigateLanding(Type landingPage, bool shouldClearBackStack)
        {
            ContentFrame.Navigate(landingPage, _landingScreenRootFrame, XamlControlsHelper.DefaultSlideFromRightTransition);
            if (shouldClearBackStack)
            {
                // The stack is cleared after navigating, so it also drops the page just left, and
                // the new landing page becomes the first entry.
                ContentFrame.BackStack.Clear();
            }
        }

        private void ContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
            // Other content pages leave the header as it is.
            if (e.Content is ChooseAccountRolePage chooseAccountRolePage)
            {
                HeaderFrame.Navigate(typeof(CreateAccountHeaderFramePage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
            }
        }
    }
    
    /// <summary>
    /// Navigation parameter for HeaderAndContentFramesPage. If some other parameter is passed, no
    /// reset happens and the stored root frame keeps its earlier value, which is null at first.
    /// </summary>
    public class HeaderAndContentFramesPageNavigationArgs
    {
        public bool ResetToMainLandingPage;
        public Frame LandingScreenRootFrame;
    }
}
