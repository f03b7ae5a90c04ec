/*
 * Lets a student open either the learner sign-in page or, after a valid class code, the class
 * login page, both in the root frame received on navigation. OnNavigatedTo stores that frame, and
 * both handlers use it as the navigation target and also pass it onward as data.
 */
using System;


using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Models;
using SyriDex.Helpers;
using Microsoft.UI.Xaml.Automation;

using SyriDex.ViewModels;
using SyriDex.Models;
using SyriDex.Controls;

namespace SyriDex.Pages
{
    public sealed partial class StudentLandingPage : Page
    {
        private Frame _landingScreenRootFrame;
        private StudentLandingViewModel ViewModel = new StudentLandingViewModel();

        public StudentLandingPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Becomes null when the parameter is not a Frame.
            _landingScreenRootFrame = e.Parameter as Frame;
        }

        private void AccountSignInCardClicked(object? sender, EventArgs e)
        {
            SignUpNaviagtionObject navObject = new SignUpNaviagtionObject
            {
                frame = _landingScreenRootFrame,
                userType = SignUpUserType.LEARNER
            };

            // The null-conditional skips navigation when no frame was received.
            _landingScreenRootFrame?.Navigate(typeof(StandaloneSignInPage), navObject, XamlControlsHelper.DefaultSlideFromRightTransition);
        }

        private void ClassCodeInfoCard_ValidClassCodeEntered(object? sender, FastClassInfoResponse fastClassInfo)
        {
            // The tuple carries the frame together with the class info returned by the card.
            _landingScreenRootFrame.Navigate(typeof(FastClassLoginPage), new Tuple<Frame, FastClassInfoResponse>(_landingScreenRootFrame, fastClassInfo), XamlControlsHelper.DefaultSlideFromRightTransition);
        }
    }
}
