/*
 * Sets guest mode on each navigation here and keeps the Frame passed as the navigation parameter,
 * which Page_Loaded then gives to the embedded sign-in control. The quick-start card instead logs
 * an analytics event, switches to teacher mode and moves the parent frame to the main navigation
 * page.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using SyriDex.Controls;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.WinUI.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Application = Microsoft.UI.Xaml.Application;

namespace SyriDex.Pages;

public sealed partial class HomeLandingPage : Page
{
    private Frame? _landingScreenRootFrame;
    private HomeLandingViewModel ViewModel { get; set; } = new();

    public HomeLandingPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // A parameter that is not a Frame leaves the field null, and the sign-in control then
        // receives null.
        _landingScreenRootFrame = e.Parameter as Frame;
        LocalUserSettings.Instance.SetUserType(UserMode.Guest);
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        SignInControl.LandingFrame = _landingScreenRootFrame;
    }

    private void QuickStartCardClicked(object sender, EventArgs e)
    {
        AnalyticsService.Instance.Track(new AnalyticsEvent
        {
            EventName = "sign in tapped",
            Properties = new Dictionary<string, string>
            {
                { "from", "home" },
                { "type", "guest" }
            }
        });
        // The mode is set before navigating, so the main navigation page opens with teacher mode
        // already in place.
        LocalUserSettings.Instance.SetUserType(UserMode.Teacher);
        // The null-conditional call skips navigation when no parent frame is found.
        XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage));
    }
}
