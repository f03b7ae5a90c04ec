/*
 * Opens a URL taken from lesson content in the system's default handler, and shows an error dialog
 * on the given XamlRoot when the URL cannot be used.
 */
using Sytavan.Edu.Helper;
using System;
using Windows.ApplicationModel.Contacts;
using Windows.Storage.Streams;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.Chat;
using static System.Net.WebRequestMethods;
using CommunityToolkit.WinUI;

namespace SyriDex.Helpers
{
    public static class UriHelper
    {
        /// <summary>
        /// Safely open the given string as a <see cref="Uri"/>.
        /// If an exception is thrown, it's caught and logged
        /// </summary>
        /// <param name="url">The URL from a lesson</param>
        public static async void SafeOpenUrl(string url, XamlRoot xamlRoot)
        {
            bool showErrorDialog = false;
            try
            {
                if (url.StartsWith("http://%20"))
                {
                    url = url.Remove(0, 10);
                }
                if (Uri.TryCreate(url, UriKind.Absolute, out Uri uriResult))
                {
                    // The launch is started but not awaited, so the outcome of the launch is not
                    // checked.
                    _ = Launcher.LaunchUriAsync(uriResult);
                }
                else
                {
                    showErrorDialog = true;
                }
            }
            catch (Exception ex)
            {
                // A null url throws on StartsWith and ends up here, and the dialog then shows
                // empty parentheses.
                showErrorDialog = true;
                Logger.Instance.Error(ex, $"Error following link in lesson step: link: ({url})");
            }

            // The dialog is shown for relative or unparsable URLs and for any exception above, and
            // it includes the URL text as processed.
            if (showErrorDialog)
            {
                ContentDialog serverErrorDialog = new ContentDialog()
                {
                    XamlRoot = xamlRoot,
                    Title = "error".GetLocalized(),
                    Content = $"{"error_invalid_url".GetLocalized()} ({url})",
                    SecondaryButtonText = "okay".GetLocalized()
                };

                await serverErrorDialog.ShowAsync();
            }
        }
    }
}
