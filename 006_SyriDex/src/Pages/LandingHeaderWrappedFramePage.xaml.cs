/*
 * Hosts an inner frame and fills it with one of two pages when this page is navigated to:
 * ChooseAccountRolePage when the parameter is a SignUpNaviagtionObject, which is passed on, and
 * MainLandingPage with no parameter otherwise. EmbeddedContentFrame gives callers that inner
 * frame.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

using SyriDex.Models;

using Windows.Foundation;
using Windows.Foundation.Collections;

namespace SyriDex.Pages
{
    public sealed partial class LandingHeaderWrappedFramePage : Page
    {
        public Frame EmbeddedContentFrame
        {
            get
            {
                return ContentFrame;
            }
        }

        public Type EmbeddedPageType { get; private set; }

        public LandingHeaderWrappedFramePage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (e.Parameter is SignUpNaviagtionObject)
            {
                NavigateToEmbeddedPageType(typeof(ChooseAccountRolePage), e.Parameter as SignUpNaviagtionObject);
            }
            else
            {
                NavigateToEmbeddedPageType(typeof(MainLandingPage));
            }
        }

        private void NavigateToEmbeddedPageType(Type embeddedPageType, SignUpNaviagtionObject? naviagtionObject = null)
        {
            // The type is recorded before Navigate, so EmbeddedPageType names the last requested
            // page whatever the outcome of the frame's navigation.
            this.EmbeddedPageType = embeddedPageType;
            ContentFrame.Navigate(EmbeddedPageType, naviagtionObject);
        }
    }
}
