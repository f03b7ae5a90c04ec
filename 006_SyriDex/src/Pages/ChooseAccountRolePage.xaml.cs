/*
 * Lets the user pick a sign-up role and hands a shared navigation object on to the next sign-up
 * page. OnNavigatedTo gets the host frame and that object from the navigation parameter. Each card
 * click handler writes the chosen role onto the object, then navigates the same frame onward.
 * OnNavigatedTo must therefore run before any click is handled.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using CommunityToolkit.Common;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.Models;
using SyriDex.ViewModels.AccountCreation;
using SyriDex.Helpers;

namespace SyriDex.Pages
{
    public sealed partial class ChooseAccountRolePage : Page
    {
        private Frame _landingScreenRootFrame;
        private SignUpNaviagtionObject _naviagtionObject;

        private ChooseAccountRoleViewModel ViewModel = new ChooseAccountRoleViewModel();

        public ChooseAccountRolePage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Arriving with a bare Frame starts a new navigation object. Arriving with an existing
            // object keeps whatever earlier pages stored in it, such as a profile token.
            if (e.Parameter is Frame)
            {
                _naviagtionObject = new SignUpNaviagtionObject();
                _landingScreenRootFrame = (Frame)e.Parameter;
                _naviagtionObject.frame = _landingScreenRootFrame;
            }
            else
            if (e.Parameter is SignUpNaviagtionObject)
            {
                _landingScreenRootFrame = ((SignUpNaviagtionObject)e.Parameter).frame;
                _naviagtionObject = ((SignUpNaviagtionObject)e.Parameter);
            }
        }

        private void LearnerCard_LoginCardClicked(object sender, EventArgs e)
        {
            _naviagtionObject.userType = SignUpUserType.LEARNER;
            // Learners always go to the age check, whether or not the object carries a token.
            _landingScreenRootFrame?.Navigate(typeof(VerifyLearnerAgePage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);
        }

        private void TeacherCard_LoginCardClicked(object sender, EventArgs e)
        {
            _naviagtionObject.userType = SignUpUserType.TEACHER;

            // A non-empty profile token sends the user to GoogleSsoAlmostDonePage instead of
            // SignUpPage. Either way the same object, now holding the teacher role, is passed on.
            if (!string.IsNullOrEmpty(_naviagtionObject?.Profile?.Token))
            {
                _landingScreenRootFrame?.Navigate(typeof(GoogleSsoAlmostDonePage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);
                return;
            }

            _landingScreenRootFrame?.Navigate(typeof(SignUpPage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);

        }

        private void ParentCard_LoginCardClicked(object sender, EventArgs e)
        {
            _naviagtionObject.userType = SignUpUserType.PARENT;

            // This is the same token check as the teacher path, so the only difference is the role
            // recorded.
            if (!string.IsNullOrEmpty(_naviagtionObject?.Profile?.Token))
            {
                _landingScreenRootFrame?.Navigate(typeof(GoogleSsoAlmostDonePage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);
                return;
            }

            _landingScreenRootFrame?.Navigate(typeof(SignUpPage), _naviagtionObject, XamlControlsHelper.DefaultSlideFromRightTransition);

        }
    }
}
