/*
 * Code-behind for a profile page that sends taps and clicks to one shared ProfileViewModel and to
 * app navigation. A tapped message is looked up by its panel's Tag, shown in a detail dialog,
 * optionally opened as a link, then marked viewed. The sign-in handlers record analytics events,
 * and logout first asks for confirmation in a dialog. Every dialog gets this page's XamlRoot
 * before it is shown.
 */
namespace SyriDex.Pages
{
    public sealed partial class ProfilePage : Microsoft.UI.Xaml.Controls.Page
    {
        /// <summary>
        /// One view model instance is created per page and used by every handler below.
        /// </summary>
        public SyriDex.ViewModels.ProfileViewModel ViewModel = new SyriDex.ViewModels.ProfileViewModel();
        
        public ProfilePage()
        {
            this.InitializeComponent();
        }
        private async void SymbolIcon_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            await ViewModel.Refresh();
        }

		private async void Message_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
		{
			if (sender is Microsoft.UI.Xaml.Controls.RelativePanel panel)
			{
				// The cast expects the panel's Tag to hold a boxed long; any other value throws
				// InvalidCastException here.
				var id = (long)panel.Tag;

				// A null result means no message matched the id, so no dialog is shown and nothing
				// is marked viewed.
				var message = ViewModel.GetMessage(id);
				if (message != null)
				{
					var dialog = new SyriDex.Dialogs.MessageDetailDialog(message)
					{
						XamlRoot = this.XamlRoot
					};

					await dialog.ShowAsync();

					// This is checked only after the dialog closes, so the link opens after the
					// dialog is dismissed and before the message is marked viewed.
					if (dialog.LearnMoreNeeded)
					{
						await Windows.System.Launcher.LaunchUriAsync(new System.Uri(message.Link));
					}

					// mark message as read
					await ViewModel.MarkMessageViewed(message);
				}
			}
		}

		private async void EditProfile_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            var response = await Helpers.ApplicationDialogHelper.ShowOpenInWebSite(this.XamlRoot);

            if (response == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
            {
                // The launch task is not awaited, so the handler returns without waiting for the
                // browser to open.
                Windows.System.Launcher.LaunchUriAsync(new System.Uri(Config.Instance.PlatformUserSettingsUrl));
            }
        }

        private void ProfileImageFailed(object sender, Microsoft.UI.Xaml.ExceptionRoutedEventArgs e)
        {
            if(sender is Microsoft.UI.Xaml.Controls.Image image)
            {
                // A failed image load is replaced with the default profile picture.
                image.Source = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri(ViewModels.ProfileViewModel.DefaultProfileUrl));
            }
        }

        private void signInAccount_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent()
            {
                EventName = "account management - sign in with account"
            });
            App.NavigateUserToCurrentLandingPage();
        }

        private async void signInClassCode_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
			LorveRix.EduAnalytics.AnalyticsService.Instance.Track(new LorveRix.EduAnalytics.AnalyticsEvent()
			{
				EventName = "account management - sign in with class code"
			});
			var dialog = new Dialogs.ClassCodeSignInDialog();
			dialog.XamlRoot = this.XamlRoot;
			await dialog.ShowAsync();

			if (dialog.IsLoggedIn)
			{
                // Navigation needs two frames: the frame hosting this page, then a frame found
                // from it with the true flag. If either is null, nothing navigates.
                var parentFrame = Helpers.XamlControlsHelper.GetParentFrame(this);
                if (parentFrame != null)
                {
                    var mainFrame = Helpers.XamlControlsHelper.GetParentFrame(parentFrame, true);
                    mainFrame?.Navigate(typeof(MainNavigationPage));
                }
            }
		}

		private async void Logout_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var response = await Helpers.ApplicationDialogHelper.ShowLogoutConfirmation(this.XamlRoot); 

            if (response == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
            {
                // Logout is awaited before navigating, so the landing page is resolved only after
                // the view model's logout completes.
                await ViewModel.Logout();

                App.NavigateUserToCurrentLandingPage();
            }
        }
    }
}
