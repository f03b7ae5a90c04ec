/*
 * A robot options dialog that binds to a RobotOptionsViewModel, keeps the robot's speaker volume
 * in sync with a slider in both directions, and lets the user disconnect the robot, put it into
 * deep sleep, or pick a firmware update. The firmware flow is a set of overlay panels switched by
 * four view-model flags, always changed together on the dispatcher queue. The two final confirm
 * buttons record which update was chosen in public read-only properties and then dismiss. Setup in
 * the constructor is undone in CloseDialog: the volume subscription, the view-model listeners and
 * the options-loaded notice.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using SyriDex.Dialogs;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using LorveRix.Helpers;
using LorveRix.Manager;
using sytavan_robot = LorveRix.Robot.SytavanEduToy;
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using System.Threading;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Windows.AppNotifications.Builder;
using Microsoft.Windows.AppNotifications;
using Windows.UI.Notifications.Management;
using Windows.UI.Notifications;
using Windows.UI.WindowManagement;
using Microsoft.UI.Xaml.Media.Animation;
using WinRT;
using Microsoft.UI.Xaml.Shapes;

namespace SyriDex.Dialogs
{
    public sealed partial class RobotOptionsDialog : ContentDialogBase
    {
        /// <summary>
        /// Created inline so it exists before the constructor assigns it as DataContext and before
        /// InitializeComponent builds the bindings.
        /// </summary>
        public RobotOptionsViewModel ViewModel { get; set; } = new RobotOptionsViewModel();
        /// <summary>
        /// At most one of the two request flags ends up true, set only by the confirm buttons just
        /// before Dismiss. Every other way of closing leaves both false.
        /// </summary>
        public bool ForceFirmwareUpdateRequested { get; private set; } = false;
        public bool OptionalFirmwareUpdateRequested { get; private set; } = false;

        public RobotOptionsDialog() : base(null, true)
        {
            this.DataContext = ViewModel;
            this.InitializeComponent();
            ViewModel.RobotVolumeHandler += ViewModel_RobotVolumeHandler;
            // Paired with FireOptionsUnloaded in CloseDialog, so each dialog instance raises one
            // loaded and one unloaded notice.
            RobotManager.Instance.FireOptionsLoaded();
            // Each hardware info row is shown only when its view-model string is non-empty. A null
            // or empty value collapses the row instead of showing a blank label.
            if (!string.IsNullOrEmpty(ViewModel.MacAddress))
            {
                MacAddressText.Visibility = Visibility.Visible;
            }
            else
            {
                MacAddressText.Visibility = Visibility.Collapsed;
            }
            if (!string.IsNullOrEmpty(ViewModel.BoardRevision))
            {
                BoardRevisionText.Visibility = Visibility.Visible;
            }
            else
            {
                BoardRevisionText.Visibility = Visibility.Collapsed;
            }
            if (!string.IsNullOrEmpty(ViewModel.ManufacturingDate))
            {
                ManufacturingDateText.Visibility = Visibility.Visible;
            }
            else
            {
                ManufacturingDateText.Visibility = Visibility.Collapsed;
            }
            // Starts disabled, and nothing in this class enables it.
            FirmwareUpdateButton.IsEnabled = false;

        }

        private void Back_Tapped(object sender, TappedRoutedEventArgs e)
        {
            Dismiss();
        }

        protected override void CloseDialog()
        {
            base.CloseDialog();
            // Unsubscribing here stops robot volume events from reaching this closed dialog's
            // slider.
            ViewModel.RobotVolumeHandler -= ViewModel_RobotVolumeHandler;
            ViewModel.ShutdownListeners();
            RobotManager.Instance.FireOptionsUnloaded();
        }

        private async void DisconnectButton_Click(object sender, RoutedEventArgs e)
        {
            // A running program is stopped first. Thread.Sleep then blocks the calling UI thread
            // for 800 ms before the disconnect starts.
            if (RobotManager.Instance.IsProgramRunning)
            {
                RobotManager.Instance.StopProgram();
                System.Threading.Thread.Sleep(800);
            }
            await DisconnectAndExit();
        }

        private async System.Threading.Tasks.Task DisconnectAndExit()
        {
            // Set before the disconnect is awaited, so the flag is already true while the
            // disconnect runs.
            RobotConnectionHelper.UserDisconnectRequested = true;
            await ViewModel.DisconnectToyAsync();
            Dismiss();
        }

        private void TurnoffRobotButton_Click(object sender, RoutedEventArgs e)
        {
            RobotConnectionHelper.UserDisconnectRequested = true;
            // Sets the same user-disconnect flag as DisconnectAndExit, but puts the robot into
            // deep sleep instead of awaiting a disconnect.
            RobotManager.Instance.DeepSleepRobot();
            Dismiss();
        }

        /// <summary>
        /// Optional update flow: this button shows the verify panel, OkButton moves to the
        /// confirmation panel, and UpdateOptionFirmwareButton records the choice and closes.
        /// CancelButton hides every panel.
        /// </summary>
        private void OptionalFirmwareUpdateButton_Click(object sender, RoutedEventArgs e)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.ShowForceFirmwareUpdate = false;
                ViewModel.ShowOptionalFirmwareUpdateVerify = true;
                ViewModel.ShowOptionalFirmwareUpdateConfirmation = false;
                ViewModel.ShowOverlayBackground = true;
            });
        }

        private void FirmwareUpdateButton_Click(object sender, RoutedEventArgs e)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.ShowForceFirmwareUpdate = true;
                ViewModel.ShowOptionalFirmwareUpdateVerify = false;
                ViewModel.ShowOptionalFirmwareUpdateConfirmation = false;
                ViewModel.ShowOverlayBackground = true;
            });
        }
        /// <summary>
        /// 0 and 255 are the ends of the volume range these buttons jump to.
        /// </summary>
        private void MinVolume_Tapped(object sender, TappedRoutedEventArgs e)
        {
            UpdateSliderValue(0);
        }

        private void MaxVolume_Tapped(object sender, TappedRoutedEventArgs e)
        {
            UpdateSliderValue(255);
        }

        private void Volume_ValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (sender is Slider slider)
            {
                // Casting to short drops any fraction, so a slider value of 127.9 becomes 127. The
                // value is saved to user settings and then sent to the robot.
                var volume = (short)slider.Value;
                LocalUserSettings.Instance.SetUserSpeakerVolume(volume);
                RobotManager.Instance.SetRobotSpeakerVolume(volume);
            }
        }
        private void ViewModel_RobotVolumeHandler(object? sender, short e)
        {
            UpdateSliderValue(e);
        }
        /// <summary>
        /// The update is queued onto the dialog's dispatcher, so it can be called from a non-UI
        /// thread. Setting Value raises Volume_ValueChanged when the value differs, which saves the
        /// volume and sends it back to the robot. A robot event therefore results in one more
        /// SetRobotSpeakerVolume call.
        /// </summary>
        private void UpdateSliderValue(short volume)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                this.volumeSlider.Value = volume;
            });
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.ShowOptionalFirmwareUpdateVerify = false;
                ViewModel.ShowOptionalFirmwareUpdateConfirmation = false;
                ViewModel.ShowForceFirmwareUpdate = false;
                ViewModel.ShowOverlayBackground = false;
            });
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.ShowForceFirmwareUpdate = false;
                ViewModel.ShowOptionalFirmwareUpdateVerify = false;
                ViewModel.ShowOptionalFirmwareUpdateConfirmation = true;
                ViewModel.ShowOverlayBackground = true;
            });
        }

        /// <summary>
        /// The panel flags are cleared in a queued callback. The request flags are set
        /// synchronously, so they are already final when Dismiss runs.
        /// </summary>
        private void UpdateOptionFirmwareButton_Click(object sender, RoutedEventArgs e)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.ShowForceFirmwareUpdate = false;
                ViewModel.ShowOptionalFirmwareUpdateVerify = false;
                ViewModel.ShowOptionalFirmwareUpdateConfirmation = false;
                ViewModel.ShowOverlayBackground = false;
            });
            OptionalFirmwareUpdateRequested = true;
            ForceFirmwareUpdateRequested = false;
            Dismiss();
        }

        private void OkForceFirmwareButton_Click(object sender, RoutedEventArgs e)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.ShowForceFirmwareUpdate = false;
                ViewModel.ShowOptionalFirmwareUpdateVerify = false;
                ViewModel.ShowOptionalFirmwareUpdateConfirmation = false;
                ViewModel.ShowOverlayBackground = false;
            });
            OptionalFirmwareUpdateRequested = false;
            ForceFirmwareUpdateRequested = true;
            Dismiss();
        }
    }
}
