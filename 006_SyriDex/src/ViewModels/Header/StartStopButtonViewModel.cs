/*
 * Drives a start/stop button's look from the robot manager's program-running event. The
 * constructor sets the start-state text, icon and colors, and subscribes.
 * ListenForProgramRunningStatus lets the control detach or reattach, and the finalizer
 * unsubscribes. When an incoming status differs from IsProgramRunning, the appearance update is
 * queued onto the dispatcher captured at construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Helpers;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LorveRix.Manager;
using Sytavan.Edu.Helper;

namespace SyriDex.ViewModels.Header;

internal class StartStopButtonViewModel : ObservableObject
{
    private bool _startButtonVisible;
    public bool StartButtonVisible
    {
        get => _startButtonVisible;
        set => SetProperty(ref _startButtonVisible, value);
    }

    private string _startStopButtonText;
    public string StartStopButtonText
    {
        get => _startStopButtonText;
        set => SetProperty(ref _startStopButtonText, value);
    }

    private string _startStopButtonImage;
    public string StartStopButtonImage
    {
        get => _startStopButtonImage;
        set => SetProperty(ref _startStopButtonImage, value);
    }

    private string _startStopBackground;
    public string StartStopBackground
    {
        get => _startStopBackground;
        set => SetProperty(ref _startStopBackground, value);
    }

    private string _textForeground;
    public string TextForeground
    {
        get => _textForeground;
        set => SetProperty(ref _textForeground, value);
    }

    public bool IsRobotConnected => RobotManager.Instance.IsRobotConnected;

    public bool IsProgramRunning { get; set; }

    /// <summary>
    /// Read from application resources once at construction and converted to hex for
    /// TextForeground, which later updates never change.
    /// </summary>
    private readonly Windows.UI.Color spkrBlack = (Windows.UI.Color)Application.Current.Resources["sprk_black_color"];

    /// <summary>
    /// This captures the constructing thread's queue, so the view model should be created on the UI
    /// thread, where later appearance updates then run.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    public StartStopButtonViewModel()
    {
        StartStopButtonText = "start".GetLocalized();
        StartStopButtonImage = "../Images/start_icon.svg";
        StartStopBackground = "#91e138";
        TextForeground = spkrBlack.ToHex();

        // The singleton RobotManager holds a reference to this instance through the handler until
        // the control unloads or the finalizer unsubscribes it.
        RobotManager.Instance.ProgramRunningStatus += ProgramRunningStatus;
    }

    ~StartStopButtonViewModel()
    {
        RobotManager.Instance.ProgramRunningStatus -= ProgramRunningStatus;
    }

    /// <summary>
    /// The start/stop control calls this as it loads and unloads, so the manager singleton does
    /// not keep an unloaded control's view model alive.
    /// </summary>
    public void ListenForProgramRunningStatus(bool listen)
    {
        // Removing first means a repeated call with true does not attach the handler twice;
        // removing a handler that isn't attached has no effect.
        RobotManager.Instance.ProgramRunningStatus -= ProgramRunningStatus;
        if (listen)
        {
            RobotManager.Instance.ProgramRunningStatus += ProgramRunningStatus;
        }
    }

    private void ProgramRunningStatus(object sender, bool isProgramRunning)
    {
        // Only a real change queues an update. If true arrives while IsProgramRunning is false, it
        // is stored and the update queued; a second true only logs.
        if(isProgramRunning != IsProgramRunning)
        {
            IsProgramRunning = isProgramRunning;
            _dispatcherQueue.EnqueueAsync(UpdateButtonAppearance);
        }

        Logger.Instance.Debug($"ProgramRunningStatus IsProgramRunning: {isProgramRunning}");
    }

    private void UpdateButtonAppearance()
    {
        StartStopButtonText = IsProgramRunning ? "stop".GetLocalized() : "start".GetLocalized();
        StartStopButtonImage = IsProgramRunning ? "../Images/stop_icon.svg" : "../Images/start_icon.svg";
        // While running, the button shows the stop text, stop icon and a red background; otherwise
        // the start values from the constructor return.
        StartStopBackground = IsProgramRunning ? "#e13141" : "#91e138";
    }
}
