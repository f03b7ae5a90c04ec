/*
 * School-mode landing page that sends the user to a student, teacher or guest flow. OnNavigatedTo
 * stores the Frame passed as the navigation parameter and sets the user mode to School. The card
 * click handlers read that stored object, so they rely on navigation having happened first.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using SyriDex.Helpers;
using SyriDex.Models;
using SyriDex.ViewModels;
using LorveRix;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Models;

namespace SyriDex.Pages;

public sealed partial class SchoolLandingPage
{
  #region Private fields

  /// <summary>
  /// Created in OnNavigatedTo and carries the outer frame and the chosen user type into the sign-in
  /// flow.
  /// </summary>
  private SignUpNaviagtionObject _navigationObject;

  #endregion

  #region Properties

  private SchoolLandingViewModel ViewModel { get; } = new();

  #endregion

  #region Construction

  public SchoolLandingPage()
  {
    InitializeComponent();
  }

  #endregion

  #region Navigation

  protected override void OnNavigatedTo(NavigationEventArgs e)
  {
    base.OnNavigatedTo(e);

    // The `as` cast leaves frame null when the parameter is not a Frame, so the teacher handler
    // then navigates nowhere.
    _navigationObject = new SignUpNaviagtionObject
    {
      frame = e.Parameter as Frame
    };
    LocalUserSettings.Instance.SetUserType(UserMode.School);
  }

  #endregion

  #region Events

  private void StudentsCardClicked(object sender, EventArgs e)
  {
    // Navigates this page's own Frame, handing the stored outer frame on as the parameter.
    Frame.Navigate(typeof(StudentLandingPage), _navigationObject.frame, XamlControlsHelper.DefaultSlideFromRightTransition);
  }

  private void TeachersCardClicked(object sender, EventArgs e)
  {
    _navigationObject.userType = SignUpUserType.TEACHER;
    // Uses the stored outer frame rather than this page's Frame, passing the whole object with the
    // TEACHER type set.
    _navigationObject.frame?.Navigate(typeof(StandaloneSignInPage), _navigationObject, XamlControlsHelper.DefaultSlideFromRightTransition);
  }

  private void QuickStartCardClicked(object sender, EventArgs e)
  {
    AnalyticsService.Instance.Track(new AnalyticsEvent
    {
      EventName = "sign in tapped",
      Properties = new Dictionary<string, string>
      {
        { "from", "classroom" },
        { "type", "guest" }
      }
    });

    // Guest quick start overrides the School mode set on arrival.
    LocalUserSettings.Instance.SetUserType(UserMode.Creative);

    // Looks up the parent frame and navigates there with no parameter.
    XamlControlsHelper.GetParentFrame(this, true)?.Navigate(typeof(MainNavigationPage), null, XamlControlsHelper.DefaultSlideFromRightTransition);
  }

  #endregion
}
