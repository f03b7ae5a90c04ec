/*
 * Code-behind for a help page that explains a guardian requirement and lets the user either go
 * back to sign-in or continue as a guest. The constructor builds a text block by splitting a
 * view-model string around "{0}" and putting a hyperlink where the placeholder was. The back
 * button resets the landing root page only when the parent frame hosts it. The guest button
 * records an analytics event, switches the saved user mode to Guest and moves the parent frame to
 * the main navigation page.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using SyriDex.ViewModels.AccountCreation;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.Helpers;

namespace SyriDex.Pages
{
    public sealed partial class GuardianHelpPage : Page
    {
        
        private readonly GuardianHelpViewModel ViewModel = new GuardianHelpViewModel();
        
        public GuardianHelpPage()
        {
            InitializeComponent();
            // This must run after InitializeComponent because it fills the GuardianHelpRequirement
            // element that the XAML creates.
            FormatGuardianHelpRequirementLink();
        }

        private void FormatGuardianHelpRequirementLink()
        {
            HyperlinkHelper hyperlinkHelper = new HyperlinkHelper();
            Windows.UI.Color linkColor = Windows.UI.Color.FromArgb(255, 24, 172, 242);
            // For "Ask a grown-up {0} first." the parts are "Ask a grown-up " and " first.", and
            // the link goes between them. Without "{0}" there is one part, so the link is added
            // after the whole text. Any parts after the second are dropped.
            var requirementTextParts = ViewModel.GuardianHelpRequirement.Split("{0}");
            if (requirementTextParts.Length > 0)
            {
                GuardianHelpRequirement.Inlines.Add(hyperlinkHelper.CreateTextRun(requirementTextParts[0]));
            }
            GuardianHelpRequirement.Inlines.Add(hyperlinkHelper.CreateHyperLink(ViewModel.GuardianHelpRequirementLink, @"https://support.edu-robots.example/article/parents-create-accounts-for-your-children", linkColor));
            if (requirementTextParts.Length > 1)
            {
                GuardianHelpRequirement.Inlines.Add(hyperlinkHelper.CreateTextRun(requirementTextParts[1]));
            }
        }

        private void BackToSignInClicked(object sender, RoutedEventArgs e)
        {
            // Resets only when the outermost frame hosts the landing root page; otherwise the
            // click does nothing.
            if (XamlControlsHelper.GetParentFrame(this, true).Content is LandingScreensNavigationRootPage landingScreenRootPage)
            {
                landingScreenRootPage.ResetToMainLandingPage();
            }
        }

        private void ContinueWithoutAccountClicked(object sender, RoutedEventArgs e)
        {
            // The event is recorded before the mode changes, so it is tracked even if the
            // navigation below does not happen.
            AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "sign in tapped", Properties = new Dictionary<string, string> { {"from","home" }, {"type","guest"} } } );

            // The user type is saved before navigating, so the main navigation page is created
            // with Guest mode already set.
            LocalUserSettings.Instance.SetUserType(UserMode.Guest);
            // If no parent frame is found, the mode is still set to Guest, but no navigation
            // happens.
            XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage));
        }
    }
}
