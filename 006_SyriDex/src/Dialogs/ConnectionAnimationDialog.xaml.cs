/*
 * Shows a robot connection attempt as an animated dialog that moves between connecting, success
 * and failure visuals. Two System.Timers timers drive it. A polling timer checks RobotManager
 * state every 2 seconds for up to 20 polls. A success timer closes the dialog 2 seconds after the
 * success animation ends. RobotManager status events and the polling timer both go through
 * HandleToyConnectionStatus, which applies UI changes on the dispatcher queue. The constructor
 * subscribes to ToyConnectionStatus, CloseDialog or Hide unsubscribes, and _isHidden blocks new
 * timers after Hide.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using SyriDex.ViewModels;
using Windows.Foundation;
using Timer = System.Timers.Timer;

namespace SyriDex.Dialogs;

public sealed partial class ConnectionAnimationDialog : ContentDialogBase
{
    public ConnectionAnimationViewModel ViewModel { get; set; } = new();
    private const int _connectionTimerInterval = 2000;
    /// <summary>
    /// With a 2000 ms interval, the counter reaches 21 on the 21st tick, about 42 seconds after
    /// polling starts, and the attempt is treated as failed.
    /// </summary>
    private const int _maxConnectionIntervals = 20;
    /// <summary>
    /// Counts polls in the current attempt; only StartConnectionTimer with doCancel true resets it,
    /// so rescheduling from a tick keeps the count.
    /// </summary>
    private int _connectionInterval;
    private const int _successTimerInterval = 2000;
    private object _connectionLock = new();
    private object _successTimerLock = new();
    /// <summary>
    /// Last status applied to the UI; HandleToyConnectionStatus compares against it to drop
    /// repeated statuses.
    /// </summary>
    public RobotConnectionStatus ConnectionStatus = RobotConnectionStatus.CONNECTING;
    /// <summary>
    /// Set by Hide and cleared by ShowAsync; both timer start methods check it so no timer is
    /// created while hidden.
    /// </summary>
    private bool _isHidden = false;

    private Timer _connectionTimer;
    private Timer _successTimer;
    
    public ConnectionAnimationDialog() : base(null, true)
    {
        DataContext = ViewModel;
        InitializeComponent();
        _connectionInterval = 0;
        
        // Must be undone in CloseDialog or Hide, or the RobotManager singleton keeps raising
        // events into this dialog.
        RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatus;

        // Polling starts in the constructor, before ShowAsync is called.
        StartConnectionTimer();
    }

    private async void ToyConnectionStatus(object sender, RobotConnectionStatus robotConnectionStatus)
    {
        Logger.Instance.Debug($"ConnectionAnimationDialog.ToyConnectionStatusHandler Status: {robotConnectionStatus}");
        await HandleToyConnectionStatus(robotConnectionStatus);
    }

    private async void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        await DispatcherQueue.EnqueueAsync(async () =>
        {
            await CloseDialog();
        });
    }

    private async void RetryButton_Click(object sender, RoutedEventArgs e)
    {
        await DispatcherQueue.EnqueueAsync(async () =>
        {
            ConnectionFailedLayout.Visibility = Visibility.Collapsed;
            failedPlayer.Visibility = Visibility.Collapsed;
            failedInChargerPlayer.Visibility = Visibility.Collapsed;
            ConnectionFailedInChargerLayout.Visibility = Visibility.Collapsed;
            ConnectingToRobotText.Visibility = Visibility.Visible;
            player.Visibility = Visibility.Visible;
            // Not awaited, so the reconnect below runs while the animation starts.
            player.PlayAsync(0, 1, true);

            // When a reconnect cannot be started, the dialog closes instead of showing the failure
            // layout again.
            if (!RobotManager.Instance.ReconnectToy())
            {
                await CloseDialog();
                return;
            }
            
            // Resetting to CONNECTING lets a later ERROR or CONNECTED pass the repeat check, even
            // if that status was shown before the retry.
            ConnectionStatus = RobotConnectionStatus.CONNECTING;
            // The default doCancel resets the counter, so a retry gets a full 20 polls.
            StartConnectionTimer();
        });
    }

    // Use a timer to check to see if we're connecting and update the animation
    private void StartConnectionTimer(bool doCancel = true)
    {
        if (_isHidden)
        {
            return;
        }
        if (doCancel)
        {
            CancelConnectionTimer();
            _connectionInterval = 0;
        }

        // AutoReset is left at its default, but each tick cancels this timer before working and
        // schedules a new one, so ticks do not overlap.
        _connectionTimer = new Timer { Interval = _connectionTimerInterval };
        _connectionTimer.Elapsed += ConnectionTimerElapsed;
        _connectionTimer.Start();
    }

    private void CancelConnectionTimer()
    {
        // Elapsed runs on a thread-pool thread while the UI thread may cancel too, so the stop and
        // null-out are serialized.
        lock (_connectionLock)
        {
            if (_connectionTimer != null)
            {
                Logger.Instance.Debug("ConnectionAnimationDialog.CancelConnectionTimer");
                _connectionTimer.Stop();
                _connectionTimer.Elapsed -= ConnectionTimerElapsed;
                _connectionTimer = null;
            }
        }
    }

    private async void ConnectionTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        Logger.Instance.Debug($"ConnectionAnimationDialog.ConnectionTimerElapsed {_connectionInterval}");
        
        // Stopping first keeps the auto-resetting timer from firing again while this handler
        // awaits.
        CancelConnectionTimer();
        
        _connectionInterval++;
        // Fails when over budget or when RobotManager reports neither connecting nor connected,
        // for example on the 21st tick, where 21 > 20.
        if (_connectionInterval > _maxConnectionIntervals || (!RobotManager.Instance.IsConnecting && !RobotManager.Instance.IsRobotConnected))
        {
            await RobotManager.Instance.DisconnectToy(true);
            await DispatcherQueue.EnqueueAsync(async () =>
            {
                ConnectionFailedLayout.Visibility = Visibility.Visible;
                ConnectionFailedInChargerLayout.Visibility = Visibility.Collapsed;
                ConnectingToRobotText.Visibility = Visibility.Collapsed;
                player.Visibility = Visibility.Collapsed;
                failedInChargerPlayer.Visibility = Visibility.Collapsed;
                failedPlayer.Visibility = Visibility.Visible;
                
                await failedPlayer.PlayAsync(0, 2, false);
            });
            return;
        }
        
        // Catches a connection whose CONNECTED event was missed; if the event already arrived, the
        // repeat check in HandleToyConnectionStatus ignores this call.
        if (RobotManager.Instance.IsRobotConnected)
        {
            await HandleToyConnectionStatus(RobotConnectionStatus.CONNECTED);
            return;
        }

        // doCancel false keeps the running count so the 20-poll limit covers the whole attempt.
        StartConnectionTimer(doCancel: false);
    }

    private void StartSuccessTimer()
    {
        Logger.Instance.Debug($"ConnectionAnimationDialog.StartSuccessTimer _isHidden: {_isHidden}");
        // Runs even when hidden, so a hidden dialog never keeps a success timer.
        CancelSuccessTimer();
        if (_isHidden)
        {
            return;
        }
        _successTimer = new Timer { Interval = _successTimerInterval };
        _successTimer.Elapsed += SuccessTimerElapsed;
        _successTimer.Start();
    }

    private void CancelSuccessTimer()
    {
        lock(_successTimerLock)
        {
            if (_successTimer != null)
            {
                Logger.Instance.Debug("ConnectionAnimationDialog.CancelSuccessTimer");
                _successTimer.Stop();
                _successTimer.Elapsed -= SuccessTimerElapsed;
                _successTimer = null;
            }
        }
    }

    private async void SuccessTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        Logger.Instance.Debug($"ConnectionAnimationDialog.SuccessTimerElapsed");
        // Called from a thread-pool thread; CloseDialog enqueues Dismiss onto the dispatcher.
        await CloseDialog();
    }

    private async Task HandleToyConnectionStatus(RobotConnectionStatus robotConnectionStatus)
    {
        if (ConnectionStatus == robotConnectionStatus)
        {
            return; /* skip */
        }

        // DISCONNECTED is ignored here; a lost connection is detected by the polling timer
        // instead.
        if (robotConnectionStatus == RobotConnectionStatus.DISCONNECTED)
        {
            return; /* skip */
        }

        CancelConnectionTimer();
        await DispatcherQueue.EnqueueAsync(async () =>
        {
            // Written inside the dispatcher callback, so the status changes on the UI thread
            // together with the visuals.
            ConnectionStatus = robotConnectionStatus;

            if (robotConnectionStatus == RobotConnectionStatus.CONNECTED)
            {
                // Passes a null name on to GetRobotTypeFromDeviceName when no connecting robot is
                // returned.
                ViewModel.SetConnectedRobot(RobotType.GetRobotTypeFromDeviceName(RobotManager.Instance.GetConnectingRobot()?.ToyName));
                player.Visibility = Visibility.Collapsed;
                successPlayer.Visibility = Visibility.Visible;
                await successPlayer.PlayAsync(0, 1, false);
                // Started only after the success animation is awaited, so the dialog closes 2
                // seconds after it finishes.
                StartSuccessTimer();
                return;
            }

            if (robotConnectionStatus == RobotConnectionStatus.ERROR)
            {
                // Failed to connect, but the problem is that the toy is still in charger.
                CancelConnectionTimer();
                CancelSuccessTimer();
                ConnectingToRobotText.Visibility = Visibility.Collapsed;
                ConnectionFailedLayout.Visibility = Visibility.Collapsed;
                ConnectionFailedInChargerLayout.Visibility = Visibility.Visible;
                player.Visibility = Visibility.Collapsed;
                failedPlayer.Visibility = Visibility.Collapsed;
                failedInChargerPlayer.Visibility = Visibility.Visible;

                await failedInChargerPlayer.PlayAsync(0, 2, false);
                
                return;
            }
            
            if (robotConnectionStatus == RobotConnectionStatus.CONNECTING)
            {
                return; /* skip */
            }

            // Any other status (not CONNECTED, ERROR, CONNECTING or DISCONNECTED) shows the
            // generic failure layout.
            CancelSuccessTimer();
            ConnectingToRobotText.Visibility = Visibility.Collapsed;
            ConnectionFailedLayout.Visibility = Visibility.Visible;
            ConnectionFailedInChargerLayout.Visibility = Visibility.Collapsed;
            player.Visibility = Visibility.Collapsed;
            failedPlayer.Visibility = Visibility.Visible;
                
            await failedPlayer.PlayAsync(0, 2, false);
        });
    }
    
    private async Task CloseDialog()
    {
        // Unsubscribing first stops late status events from changing layouts while the dialog is
        // being dismissed.
        RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
        CancelSuccessTimer();
        CancelConnectionTimer();
        // Dismiss is enqueued because CloseDialog is also reached from timer threads.
        await DispatcherQueue.EnqueueAsync(Dismiss);
    }

    public override IAsyncOperation<ContentDialogResult> ShowAsync()
    {
        // Lets timers start again after re-showing; it does not restart polling by itself.
        _isHidden = false;
        return base.ShowAsync();
    }

    public override void Hide()
    {
        // Set before the timers are cancelled so that an in-flight tick calling
        // StartConnectionTimer returns without creating a new timer.
        _isHidden = true;
        base.Hide();
        
        RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
        CancelSuccessTimer();
        CancelConnectionTimer();
    }
}
