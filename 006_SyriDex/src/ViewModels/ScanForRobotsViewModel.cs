/*
 * Drives a robot scan through the RobotManager singleton and turns the stream of found robots into
 * a bindable list for a scan dialog. ToyFoundHandler records each sighting under its name and
 * smooths its signal strength over the last four readings. At most once per two-second window, it
 * schedules UpdateToys, which copies the collected robots into RobotsFound on the dispatcher queue
 * captured at construction. The first batch after a scan or rescan is sorted by signal; later
 * batches only add newcomers or swap entries whose signal image changed. Connection statuses are
 * forwarded through ConnectionStatusHandler, and SetStatus switches the view to failure when
 * Bluetooth is not ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorveRix.Extensions;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters;

using static CommunityToolkit.WinUI.DispatcherQueueExtensions;
using static CommunityToolkit.WinUI.StringExtensions;
using static LorveRix.Extensions.TaskExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using Sytavan.Edu.Helper;
using Microsoft.UI.Dispatching;

namespace SyriDex.ViewModels;

public class ScanForRobotsViewModel : ObservableObject
{
    /// <summary>
    /// Milliseconds between the first sighting in a window and the UpdateToys batch it triggers.
    /// </summary>
    const int _updateInterval = 2000;
    /// <summary>
    /// True when no batch is pending; the first sighting that finds it true clears it and starts
    /// the delay, and the delay's continuation sets it back.
    /// </summary>
    private bool _shouldStartTimer = true;
    /// <summary>
    /// False until a batch has been applied; UpdateToys receives its negation, so the first batch
    /// is sorted and later ones are merged.
    /// </summary>
    private bool _toysFoundDelayComplete = false;

    private Task? _updateToysTask;
    private string _dialogTitle;
    private string _lookingForRobots;
    private string _cancelButton;
    private bool _showDetailRobotMessage;
    /// <summary>
    /// Queue of the constructing thread; GetForCurrentThread returns null on a thread without a
    /// dispatcher queue, so the view model must be created on the UI thread for the EnqueueAsync
    /// calls.
    /// </summary>
    private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    /// <summary>
    /// Latest sighting per toy name, replaced by each newer sighting; rescanning empties this but
    /// keeps the signal history in _rssiByRobot.
    /// </summary>
    private Dictionary<string, ScanningRobot> _robots = new Dictionary<string, ScanningRobot>();
    private Dictionary<string, Queue<int>> _rssiByRobot = new Dictionary<string, Queue<int>>();

    private ObservableCollection<ScanningRobot> _robotsFound = new ObservableCollection<ScanningRobot>();

    private bool _showProgress = true;
    private bool _showFailure;
    private bool _showScanAgain;
    private string _detailRobotMessage;
    private string _pleaseTurnOnBluetooth;
    private int _itemRepeaterMaxWidth = 200;
    private string _scanButtonText;

    public event System.EventHandler<RobotConnectionStatus> ConnectionStatusHandler;

    /// <summary>
    /// The view model whose handlers are currently attached to the manager singleton.
    /// </summary>
    private static ScanForRobotsViewModel? _subscribedViewModel;

    public ObservableCollection<ScanningRobot> RobotsFound
    {
        get => _robotsFound;
        private set
        {
            SetProperty(ref _robotsFound, value);
        }
    }

    public string DialogTitle
    {
        get => _dialogTitle;
        private set
        {
            SetProperty(ref _dialogTitle, value);
        }
    }

    public string LookingForRobots
    {
        get => _lookingForRobots;
        private set
        {
            SetProperty(ref _lookingForRobots, value);
        }
    }

    public string CancelButton
    {
        get => _cancelButton;
        private set
        {
            SetProperty(ref _cancelButton, value);
        }
    }

    public bool ShowDetailRobotMessage
    {
        get => _showDetailRobotMessage;
        set => SetProperty(ref _showDetailRobotMessage, value);
    }

    public bool ShowProgress
    {
        get => _showProgress;
        set => SetProperty(ref _showProgress, value);
    }

    public bool ShowFailure
    {
        get => _showFailure;
        set => SetProperty(ref _showFailure, value);
    }

    public bool ShowScanAgain
    {
        get => _showScanAgain;
        set => SetProperty(ref _showScanAgain, value);
    }

    public string DetailRobotMessage
    {
        get => _detailRobotMessage;
        private set => SetProperty(ref _detailRobotMessage, value);
    }

    public string PleaseTurnOnBluetooth
    {
        get => _pleaseTurnOnBluetooth;
        private set => SetProperty(ref _pleaseTurnOnBluetooth, value);
    }

    public int ItemRepeaterMaxWidth
    {
        get => _itemRepeaterMaxWidth;
        private set => SetProperty(ref _itemRepeaterMaxWidth, value);
    }

    public string ScanButtonText
    {
        get => _scanButtonText;
        private set => SetProperty(ref _scanButtonText, value);
    }

    public ScanForRobotsViewModel()
    {
        // Detaches the previous instance's manager handlers before attaching this one's, so among
        // these view models only the newest receives ToyFound and ToyConnectionStatus.
        if (_subscribedViewModel != null)
        {
            RobotManager.Instance.ToyFound -= _subscribedViewModel.ToyFoundHandler;
            RobotManager.Instance.ToyConnectionStatus -= _subscribedViewModel.ToyConnectionStatus;
        }
        _subscribedViewModel = this;
        RobotManager.Instance.ToyFound += ToyFoundHandler;
        RobotManager.Instance.ToyConnectionStatus += ToyConnectionStatus;

        // Reads UserRobotType.DisplayName without a null check, so a robot type must be chosen
        // before construction.
        DialogTitle = string.Format(CultureInfo.CurrentCulture, "available_robot_type".GetLocalized(), LocalUserSettings.Instance.UserRobotType.DisplayName);
        LookingForRobots = "looking_for_robots".GetLocalized();
        CancelButton = "cancel".GetLocalized();
        PleaseTurnOnBluetooth = "please_turn_on_bluetooth".GetLocalized();
        ScanButtonText = "rescan_device".GetLocalized();

        DetailRobotMessage = string.Format(CultureInfo.CurrentCulture, "scanning_shake_to_wake_scanning_message".GetLocalized(), LocalUserSettings.Instance.UserRobotType.DisplayName);
    }

    /// <summary>
    /// Unsubscribes when the finalizer runs; a newer view model also detaches this one's handlers
    /// from the manager singleton when it is created.
    /// </summary>
    ~ScanForRobotsViewModel()
    {
        RobotManager.Instance.ToyFound -= ToyFoundHandler;
        RobotManager.Instance.ToyConnectionStatus -= ToyConnectionStatus;
    }


    public void ScanForRobots()
    {
        _shouldStartTimer = true;
        _toysFoundDelayComplete = false;
        ShowDetailRobotMessage = false;
        if(LocalUserSettings.Instance.UserRobotType != null)
        {
            // Only the BOLT_PLUS type shows the extra detail message; the scan is filtered by the
            // robot type's name prefix.
            if(LocalUserSettings.Instance.UserRobotType.ToyType == RobotType.BOLT_PLUS.ToyType)
            {
                ShowDetailRobotMessage = true;
            }
            RobotManager.Instance.ScanForToys(new NamePrefixToyFilter(new[] { LocalUserSettings.Instance.UserRobotType.Prefix }));
        }
    }

    public async void StopScanningForRobots()
    {
        // Runs on the thread pool so waiting for a pending batch does not block the caller; the
        // wait lets an already scheduled update finish before the method completes.
        await Task.Run(() =>
        {
            RobotManager.Instance.StopScanningForToys();
            _updateToysTask?.Wait();
        }).ContinueWith(t =>
        {
            t.HandleContinue("ScanForRobotsViewModel.StopScanningForRobots error");
        });
    }

    /// <summary>
    /// Only BLE_NOT_READY changes the view; other statuses are ignored here.
    /// </summary>
    public void SetStatus(RobotConnectionStatus status)
    {
        if(status == RobotConnectionStatus.BLE_NOT_READY)
        {
            // The property changes are queued to the dispatcher, and scanning is stopped without
            // awaiting them.
            _dispatcherQueue.EnqueueAsync(() =>
            {
                ShowProgress = false;
                ShowFailure = true;
            });

            StopScanningForRobots();
        }

    }

    private void ToyConnectionStatus(object sender, RobotConnectionStatus e)
    {
        ConnectionStatusHandler?.Invoke(this, e);
    }

    void ToyFoundHandler(object sender, ScanningRobot e)
    {
        Logger.Instance.Debug("ToyFoundHandler Name: " + e.ToyName);
        // Keeps at most four readings per name: with -60, -70, -80, -90 queued, a new -50 drops
        // -60 and leaves an average of -72.5, which the cast below truncates to -72.
        if (!_rssiByRobot.ContainsKey(e.ToyName))
        {
            _rssiByRobot[e.ToyName] = new Queue<int>();
        }
        if (_rssiByRobot[e.ToyName].Count >= 4)
        {
            _rssiByRobot[e.ToyName].Dequeue();
        }
        _rssiByRobot[e.ToyName].Enqueue(e.Rssi);

        e.AvgRssi = _rssiByRobot[e.ToyName].Average();
        // When GetRobotTypeFromDeviceName returns null, ImagePath becomes null.
        e.ImagePath = RobotType.GetRobotTypeFromDeviceName(e.ToyName)?.GetSignalStrengthImage((int)e.AvgRssi);
        _robots[e.ToyName] = e;

        if (_shouldStartTimer)
        {
            _shouldStartTimer = false;
            // Sightings during the delay only update _robots, so the single batch at the end sees
            // all of them.
            _updateToysTask = Task.Delay(_updateInterval).ContinueWith(_ =>
            {
                UpdateToys(!_toysFoundDelayComplete);
                _shouldStartTimer = true;
                _updateToysTask = null;
            });
        }
    }

    private async void UpdateToys(bool shouldSort)
    {
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            // Complementary flags: any collected robot shows the scan-again option and hides the
            // progress indicator.
            ShowScanAgain = _robots.Count > 0;
            ShowProgress = _robots.Count == 0;

            if (shouldSort)
            {
                // Orders by the latest raw Rssi, not AvgRssi, and appends without checking
                // RobotsFound for existing entries.
                _robots.Values
                    .OrderByDescending(r => r.Rssi)
                    .ToList()
                    .ForEach(toy => RobotsFound.Add(toy));
            }
            else
            {
                _robots.Values.ToList().ForEach(toy =>
                {
                    // Matches by name and replaces a robot at its own index only when its signal
                    // image changed, so the order stays stable and unchanged entries are not added
                    // twice.
                    var found_toy = RobotsFound.ToList().Find(r => r.ToyName.Equals(toy.ToyName));
                    if (found_toy == null)
                    {
                        RobotsFound.Add(toy);
                        return;
                    }

                    if (found_toy.ImagePath != toy.ImagePath)
                    {
                        int index = RobotsFound.IndexOf(found_toy);
                        RobotsFound.RemoveAt(index);
                        RobotsFound.Insert(index, toy);
                    }
                });
            }

            // Three or more robots widen the layout: 2 found gives 200, 3 gives 600.
            ItemRepeaterMaxWidth = RobotsFound.Count >= 3 ? 600 : 200;
            _toysFoundDelayComplete = true;
        });
    }

    public async void RescanForRobots()
    {
        // Resets the lists and flags for a new round; it does not call ScanForToys itself.
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            ShowScanAgain = false;
            ShowProgress = true;
            _robots.Clear();
            RobotsFound.Clear();
            _toysFoundDelayComplete = false;
        });
    }
}
