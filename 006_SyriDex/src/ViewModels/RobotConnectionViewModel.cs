/*
 * Keeps a robot connection control in step with the robot manager, listening to the manager's
 * connection status events and the main window's activation events. Each status goes through
 * CurrentRobotConnectionStatus, whose setter subscribes to power changes on connect and, on other
 * statuses, unsubscribes and resets the battery icon, with a flyout message on disconnect.
 * UpdateBatteryImage sets the label and icon on the UI thread. A disconnect the user did not ask
 * for raises RobotRequestReconnectHandler at once while the app is active, or on a later
 * activation within five minutes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using SyriDex.Helpers;
using SyriDex.Models;
using System;
using System.Globalization;

namespace SyriDex.ViewModels
{
    internal class RobotConnectionViewModel : ObservableObject
    {
        private const string _baseBatteryImagePath = "../Images/Battery/";
        /// <summary>
        /// Measured in minutes: ActivatedHandler compares it with TotalMinutes elapsed since
        /// RobotDisconnectedAt.
        /// </summary>
        private const double _requestReconnectTime = 5.0;

        public event EventHandler<RobotConnectionStatus> RobotConnectionHandler;
        public event EventHandler<RobotFirmwareUpdateStatus> RobotFirmwareUpdateHandler;
        public event EventHandler RobotRequestReconnectHandler;

        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        /// <summary>
        /// MinValue means no disconnect is being tracked. The time elapsed since it is far beyond
        /// the reconnect window, so an activation then requests nothing.
        /// </summary>
        public DateTimeOffset RobotDisconnectedAt = DateTimeOffset.MinValue;

        public bool IsRobotConnected => RobotManager.Instance.IsRobotConnected;

        private RobotConnectionStatus _robotConnectionStatus = RobotConnectionStatus.DISCONNECTED;
        private string _connectedRobotName = null;
        private string _connectedRobotImage = null;
        /// <summary>
        /// The setter runs its side effects on every assignment, even when the value repeats.
        /// CONNECTED returns after raising RobotConnectionHandler. Any other status resets the icon
        /// to the disconnected look and unhooks power changes. DISCONNECTED also posts the flyout
        /// message when a robot name was remembered.
        /// </summary>
        public RobotConnectionStatus CurrentRobotConnectionStatus
        {
            get => _robotConnectionStatus;
            set
            {
                SetProperty(ref _robotConnectionStatus, value);

                if(_robotConnectionStatus == RobotConnectionStatus.CONNECTED)
                {
                    // Name and icon are kept so that the disconnect message can still name the
                    // robot after it is gone.
                    SytavanEduToy toy = RobotManager.Instance.GetToy();
                    toy.PowerChanged += PowerChangedHandler;
                    UpdateBatteryImage(toy.GetRobotPowerState(), true);
                    _connectedRobotName = toy.RobotType.DisplayName;
                    _connectedRobotImage = toy.RobotType.GetProgramRobotType().SelectedIcon;

                    RobotConnectionHandler?.Invoke(this, _robotConnectionStatus);
                    return;
                }

                if(_robotConnectionStatus == RobotConnectionStatus.DISCONNECTED && !string.IsNullOrEmpty(_connectedRobotName))
                {
                    // EnqueueAsync is not awaited, so the setter goes on to the battery reset and
                    // unhooking before the flyout values change and RobotConnectionHandler is
                    // raised on the UI thread.
                    _dispatcherQueue.EnqueueAsync(() =>
                    {
                        FlyoutImage = _connectedRobotImage;
                        FlyoutMessage = string.Format(CultureInfo.CurrentCulture, "robot_disconnected".GetLocalized("Resources"), _connectedRobotName);

                        // needed so that power changed label is correct, it is raised after this event
                        _connectedRobotName = null;

                        RobotConnectionHandler?.Invoke(this, _robotConnectionStatus);

                    }, DispatcherQueuePriority.Normal);
                }

                // Unknown power with isConnected false makes UpdateBatteryImage show the connect
                // label and the plain connection icon.
                UpdateBatteryImage(new RobotPower
                {
                    RobotPowerLevel = null,
                    RobotPowerState = RobotPowerState.Unknown
                }, false);

                if (RobotManager.Instance.GetToy() != null)
                {
                    RobotManager.Instance.GetToy().PowerChanged -= PowerChangedHandler;
                }
            }
        }

        private string _connectionText;
        public string ConnectionText
        {
            get => _connectionText;
            set => SetProperty(ref _connectionText, value);
        }

        private string _batteryLevelImage = _baseBatteryImagePath + "connection.svg";
        public string BatteryLevelImage
        {
            get => _batteryLevelImage;
            set => SetProperty(ref _batteryLevelImage, value);
        }

        private string _FlyoutImage = _baseBatteryImagePath + "sytavan_white_small.svg";
        public string FlyoutImage
        {
            get => _FlyoutImage;
            set => SetProperty(ref _FlyoutImage, value);
        }

        private string _flyoutMessage = "";
        public string FlyoutMessage
        {
            get => _flyoutMessage;
            set => SetProperty(ref _flyoutMessage, value);
        }

        public RobotConnectionViewModel()
        {
            // These subscriptions are replaced by ListenForConnectionStatus and removed in the
            // finalizer.
            RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatusHandler;
            ((MainWindow)App.CurrentWindow).AppActivationHandler += ActivatedHandler;
            ConnectionText = "title_appbar_connect".GetLocalized("Resources");
        }

        ~RobotConnectionViewModel()
        {
            if (RobotManager.Instance.GetToy() != null)
            {
                RobotManager.Instance.GetToy().PowerChanged -= PowerChangedHandler;
            }

            RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatusHandler;
            ((MainWindow)App.CurrentWindow).AppActivationHandler -= ActivatedHandler;
        }

        /// <summary>
        /// The connection control calls this as it loads and unloads, so the manager singleton and
        /// the window do not keep an unloaded control's view model alive.
        /// </summary>
        public void ListenForConnectionStatus(bool listen)
        {
            // Removing first keeps one subscription per event even if this is called with true
            // twice, because removing a handler that is not attached does nothing.
            RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatusHandler;
            ((MainWindow)App.CurrentWindow).AppActivationHandler -= ActivatedHandler;
            if (listen)
            {
                RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatusHandler;
                ((MainWindow)App.CurrentWindow).AppActivationHandler += ActivatedHandler;
            }
        }

        private void ActivatedHandler(object sender, AppActivationState appActivationState)
        {
            switch (appActivationState)
            {
                case AppActivationState.Activated:
                    {
                        // Reconnect is offered on activation only when disconnected, when a robot
                        // was selected before, and when the user did not disconnect on purpose.
                        if (CurrentRobotConnectionStatus == RobotConnectionStatus.DISCONNECTED &&
                            RobotConnectionHelper.PreviouslySelectedRobot != null &&
                            !RobotConnectionHelper.UserDisconnectRequested)
                        {
                            TimeSpan timeSpan = DateTimeOffset.UtcNow.Subtract(RobotDisconnectedAt);
                            // For example, activating four minutes after an unexpected disconnect
                            // gives 4 ≤ 5 and raises the request. At six minutes, or with
                            // RobotDisconnectedAt at MinValue, nothing happens.
                            if (timeSpan.TotalMinutes <= _requestReconnectTime)
                            {
                                RobotRequestReconnectHandler?.Invoke(this, new EventArgs());
                            }
                        }
                    }
                    break;
                default:
                    {
                        // Every activation state other than Activated stops any sound the robot
                        // manager is playing.
                        RobotManager.Instance.StopPlayingSound();
                    }
                    break;
            }
        }

        private void ToyConnectionStatusHandler(object sender, RobotConnectionStatus robotConnectionStatus)
        {
            Logger.Instance.Debug($"RobotConnectionViewModel.ToyConnectionStatusHandler Status: {robotConnectionStatus}");
            // The previous status has to be read before the assignment, because the setter
            // replaces it.
            RobotConnectionStatus prevStatus = CurrentRobotConnectionStatus;
            CurrentRobotConnectionStatus = robotConnectionStatus;

            if(prevStatus == RobotConnectionStatus.CONNECTED && CurrentRobotConnectionStatus == RobotConnectionStatus.DISCONNECTED)
            {
                RobotDisconnectedAt = DateTimeOffset.UtcNow;
            }
            else
            {
                // Any other transition, including a repeated DISCONNECTED, clears the timestamp so
                // that a later activation does not request a reconnect.
                RobotDisconnectedAt = DateTimeOffset.MinValue;
            }
            
            // While the app is active the request is raised here at once. Otherwise
            // ActivatedHandler raises it when the app is activated again within the window.
            if (prevStatus == RobotConnectionStatus.CONNECTED &&
                robotConnectionStatus == RobotConnectionStatus.DISCONNECTED &&
                !RobotConnectionHelper.UserDisconnectRequested &&
                App.Current.IsActive)
            {
                RobotRequestReconnectHandler?.Invoke(this, new EventArgs());
            }
        }

        private void PowerChangedHandler(object sender, RobotPower robotPower)
        {
            UpdateBatteryImage(robotPower, true);
        }

        public void SetControlState(bool enabled)
        {
            // With null power and a connected robot, only the label is refreshed and the battery
            // icon stays. When disconnected, it picks the enabled or disabled connection icon.
            UpdateBatteryImage(null, CurrentRobotConnectionStatus == RobotConnectionStatus.CONNECTED, enabled);
        }

        /// <summary>
        /// Posts the work with TryEnqueue, so it can be called from robot or pool threads, and
        /// returns before the UI changes.
        /// </summary>
        private void UpdateBatteryImage(RobotPower robotPower, bool isConnected, bool enabled = true)
        {
            _dispatcherQueue.TryEnqueue(new DispatcherQueueHandler(() =>
            {
                if (!isConnected)
                {
                    ConnectionText = "title_appbar_connect".GetLocalized("Resources");
                    BatteryLevelImage = enabled ? _baseBatteryImagePath + "connection.svg" : _baseBatteryImagePath + "connection_disabled.svg";
                    return;
                }

                // Falls back to the connect label when there is no toy or the toy has no name.
                ConnectionText = RobotManager.Instance.GetToy()?.Name ?? "title_appbar_connect".GetLocalized("Resources");

                if (robotPower == null)
                {
                    return;
                }

                // Each level range maps to one icon, for example Percent39To20 to
                // connected_battery_level2.svg. A null or unlisted level shows the plain
                // connection icon.
                switch (robotPower.RobotPowerLevel)
                {
                    case RobotPowerLevel.Charging:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connected_battery_charging.svg";
                        }
                        break;
                    case RobotPowerLevel.Percent19To0:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connected_battery_level1.svg";
                        }
                        break;
                    case RobotPowerLevel.Percent39To20:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connected_battery_level2.svg";
                        }
                        break;
                    case RobotPowerLevel.Percent59To40:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connected_battery_level3.svg";
                        }
                        break;
                    case RobotPowerLevel.Percent79To60:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connected_battery_level4.svg";
                        }
                        break;
                    case RobotPowerLevel.Percent100To80:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connected_battery_level5.svg";
                        }
                        break;
                    default:
                        {
                            BatteryLevelImage = _baseBatteryImagePath + "connection.svg";
                        }
                        break;
                }
            }));
        }
    }
}
