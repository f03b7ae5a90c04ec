/*
 * Shows a dialog telling the user a robot's firmware must be updated, with a localized title, a
 * message naming the robot and two buttons. One button opens the device compatibility address from
 * the app configuration and closes the dialog; the other only closes it.
 */
namespace SyriDex.Dialogs
{
    using System;
    using System.Globalization;

    using CommunityToolkit.WinUI;
    using Microsoft.UI;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Automation;
    using Microsoft.UI.Xaml.Automation.Peers;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Media.Animation;
    using Microsoft.UI.Xaml.Media.Imaging;
    using Microsoft.UI.Xaml.Navigation;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Windows.System;

    public sealed partial class RobotFirmwareUpdateFailureDialog : ContentDialogBase
    {
        /// <summary>
        /// These field initializers look up their localized text from the "Resources" map once,
        /// when the dialog is constructed.
        /// </summary>
        private string _title = "firmware_update_required".GetLocalized("Resources");
        private string _message;
        private string _deviceCompatibility = "device_compatibility".GetLocalized("Resources");
        private string _ok = "okay".GetLocalized("Resources");

        public RobotFirmwareUpdateFailureDialog(string robotName) : base(null, true)
        {
            this.InitializeComponent();

            // A null robot name is replaced with empty text so the format call still produces a
            // message, and the message is set only after InitializeComponent has run.
            _message = string.Format(CultureInfo.CurrentCulture, "firmware_update_required_message".GetLocalized("Resources"), robotName ?? "");
        }

        private void DeviceCompatibility_Click(object sender, RoutedEventArgs e)
        {
            // The launch result is not awaited, so the dialog closes right after the launch
            // starts.
            Launcher.LaunchUriAsync(new Uri(Config.Instance.DeviceCompatibilityUrl));
            this.Dismiss();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            this.Dismiss();
        }
    }
}
