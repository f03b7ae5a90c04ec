/*
 * A WinUI user control that reacts to robot connection changes reported by its view model. While
 * loaded, it subscribes to two view model events and turns status listening on, and unloading
 * reverses both. A disconnected status shows a flyout on the connect image, and a timer hides it
 * two seconds later. A reconnect request may open a reconnect dialog, which a five-minute timer
 * dismisses if it is left open. Timer callbacks run off the UI thread, so all UI work is queued
 * through the dispatcher queue.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using Timer = System.Timers.Timer;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml.Controls.Primitives;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using SyriDex.Dialogs;
using SyriDex.Editors;
using SyriDex.Helpers;
using SyriDex.ViewModels;

namespace SyriDex.Controls
{
    [SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Markup parsing doesn't handle static methods")]
    public sealed partial class RobotConnectionControl : UserControl
    {
        /// <summary>
        /// Timer intervals are in milliseconds, so 2000 keeps the flyout visible for two seconds.
        /// </summary>
        private const double SHOW_FLYOUT_INTERVAL = 2000;
        /// <summary>
        /// Measured in minutes. It is the age limit for prompting, and multiplied by 60 * 1000 it
        /// becomes the dialog timer interval of 300000 ms.
        /// </summary>
        private const double _requestReconnectTime = 5;
        /// <summary>
        /// Holds the dialog while it is open. Both the reconnect handler and the timer callback use
        /// this field, which lets the timer dismiss the dialog.
        /// </summary>
        private ReconnectRobotDialog? _reconnectRobotDialog;
        /// <summary>
        /// Stays non-null from a disconnect until the hide timer elapses, which keeps flyouts from
        /// stacking.
        /// </summary>
        private Timer? _showFlyoutTimer;
        private Timer? _robotDisconnectedTimer;
        private bool isUnloaded;
        private readonly RobotConnectionViewModel ViewModel = new();

        public RobotConnectionControl()
        {
            InitializeComponent();

            // Subscribing happens on each load and unsubscribing on each unload, so a control that
            // is loaded again does not get duplicate handlers.
            Loaded += RobotConnectionControl_Loaded;
            Unloaded += RobotConnectionControl_Unloaded;
        }


        private void RobotConnectionControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.RobotConnectionHandler += RobotConnectionStatusHandler;
            ViewModel.RobotRequestReconnectHandler += RobotRequestReconnectHandler;
            ViewModel.ListenForConnectionStatus(true);

            isUnloaded = false;

            // Sets the status when a robot is already connected at load time, so the control does
            // not wait for an event to show it.
            if (RobotManager.Instance.IsRobotConnected)
            {
                ViewModel.CurrentRobotConnectionStatus = RobotConnectionStatus.CONNECTED;
            }
        }
        private void RobotConnectionControl_Unloaded(object sender, RoutedEventArgs e)
        {
            isUnloaded = true;
            ViewModel.RobotConnectionHandler -= RobotConnectionStatusHandler;
            ViewModel.RobotRequestReconnectHandler -= RobotRequestReconnectHandler;
            ViewModel.ListenForConnectionStatus(false);
        }

        private async void RobotRequestReconnectHandler(object? sender, EventArgs e)
        {
            // Nothing is prompted when there is no robot to reconnect to or the user chose to
            // disconnect.
            if (RobotConnectionHelper.PreviouslySelectedRobot == null ||
                LocalUserSettings.Instance.UserRobotType == null ||
                RobotConnectionHelper.UserDisconnectRequested)
            {
                //We have no previously selected robot, so return
                return;
            }

            // For example, a disconnect six minutes ago gives 6 >= 5, so the prompt is skipped. A
            // disconnect time of MinValue gives a huge elapsed time, so it is also skipped.
            var elapsedSinceUnintendedDisconnect = DateTimeOffset.UtcNow.Subtract(ViewModel.RobotDisconnectedAt);


            var elapsedSinceDeactivation = DateTimeOffset.UtcNow.Subtract(App.Current.DeactivatedAt);

            // The prompt is skipped once five minutes have passed since the unintended disconnect,
            // or since the app was deactivated when a deactivation time is recorded; MinValue
            // marks "not deactivated".
            if (elapsedSinceUnintendedDisconnect.TotalMinutes >=_requestReconnectTime ||
                App.Current.DeactivatedAt != DateTimeOffset.MinValue &&
                elapsedSinceDeactivation.TotalMinutes >= _requestReconnectTime)
            {
              // After this reset, a later request with no newly recorded disconnect time also
              // falls past the five-minute limit.
              ViewModel.RobotDisconnectedAt = DateTimeOffset.MinValue;
                return;
            }

            // These values are read before the work is queued to the UI thread.
            var toyName = RobotConnectionHelper.PreviouslySelectedRobot.ToyName;
            var robotType = LocalUserSettings.Instance.UserRobotType;

            // The timer and dialog are created on the UI thread, because the dialog needs the
            // control's XamlRoot.
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                _robotDisconnectedTimer = new Timer
                {
                    Interval = _requestReconnectTime * 60 * 1000
                };
                _robotDisconnectedTimer.Elapsed += RobotDisconnectedTimer_Elapsed;
                _robotDisconnectedTimer.Start();

                _reconnectRobotDialog = new ReconnectRobotDialog(robotType, toyName)
                {
                    XamlRoot = XamlRoot
                };

                await _reconnectRobotDialog.ShowAsync();
                // The prompt is closed, so its timer must not close a later one.
                _robotDisconnectedTimer.Stop();
                // The null-conditional matters here. If the timer dismissed the dialog, the field
                // is already null, so reconnect is false and the stored robot is cleared.
                bool reconnect = _reconnectRobotDialog?.ReconnectRequested ?? false;

                _reconnectRobotDialog = null;
                if (reconnect)
                {
                    await RobotConnectionHelper.ReadyRobot(RobotConnectionHelper.PreviouslySelectedRobot, XamlRoot);
                }
                else
                {
                    // With the robot cleared, later reconnect requests return at the first check.
                    RobotConnectionHelper.PreviouslySelectedRobot = null;
                }

            });
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread; it stops its timer and closes, on the
        /// UI thread, a reconnect dialog left open past the five-minute window.
        /// </summary>
        private void RobotDisconnectedTimer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            (sender as Timer)?.Stop();
            _ = DispatcherQueue?.EnqueueAsync(() =>
            {
                // The dialog may already have closed on its own, and then there is nothing to
                // dismiss.
                if (_reconnectRobotDialog != null)
                {
                    _reconnectRobotDialog.Dismiss();
                    _reconnectRobotDialog = null;
                }
            });
        }

        private void RobotConnectionStatusHandler(object? sender, RobotConnectionStatus e)
        {


            // We only want to pop open this flyout when we are disconnected.
            if (e != RobotConnectionStatus.DISCONNECTED)
            {
                return;
            }

            // Repeated disconnect events are ignored until the pending flyout's timer elapses.
            if (_showFlyoutTimer != null)
            {
                return;
            }
            _showFlyoutTimer = new Timer()
            {
                Interval = SHOW_FLYOUT_INTERVAL
            };
            _showFlyoutTimer.Elapsed += FlyoutTimer_Elapsed;

            // The flyout is only shown while the control is loaded.
            if (!isUnloaded)
            {
                _ = DispatcherQueue.EnqueueAsync(() =>
                {

                    FlyoutBase.ShowAttachedFlyout(connectImage);
                    // The timer starts after the flyout is shown, so the two seconds count from
                    // display.
                    _showFlyoutTimer?.Start();

                });
            }


        }

        /// <summary>
        /// Runs on a thread-pool thread. Clearing the field lets the next disconnect show the
        /// flyout again, and hiding is queued to the UI thread.
        /// </summary>
        private void FlyoutTimer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (_showFlyoutTimer != null)
            {
                _showFlyoutTimer.Stop();
                _showFlyoutTimer.Elapsed -= FlyoutTimer_Elapsed;
                _showFlyoutTimer = null;
            }
            _ = DispatcherQueue?.EnqueueAsync(() =>
            {
                var flyout = FlyoutBase.GetAttachedFlyout(connectImage);
                flyout.Hide();
            });
        }
        private async void ConnectRobot_Click(object sender, RoutedEventArgs e)
        {
            AnalyticsService.Instance.Track(new AnalyticsEvent {EventName = "connect robot tapped"});

            // A running program is toggled through the editors' start/stop handler before the
            // connect flow opens.
            if (RobotManager.Instance.IsProgramRunning)
            {
                EditorsCommunication.Instance.StartStop_Tapped(null);
            }
            RobotOptionsCommunications.Instance.RobotOptionsClicked(e);
            await RobotConnectionHelper.ShowConnectRobot(Content.XamlRoot, ViewModel.CurrentRobotConnectionStatus);
        }

        private void ConnectRobot_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is the new IsEnabled value, boxed as a bool.
            ViewModel.SetControlState((bool)e.NewValue);
        }
    }
}
