/*
 * Shows a firmware-update dialog that listens to the shared RobotManager's progress and status
 * events from construction until CloseDialog unhooks them. Handlers marshal onto the UI thread,
 * update the progress text and bar, and dismiss on completion.
 */
using CommunityToolkit.WinUI;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using SyriDex.ViewModels;

namespace SyriDex.Dialogs;

public sealed partial class FirmwareUpdateDialog : ContentDialogBase
{
    private FirmwareUpdateDialogViewModel ViewModel { get; set; } = new FirmwareUpdateDialogViewModel();

    public FirmwareUpdateDialog() : base(null, true)
    {
        InitializeComponent();

        RobotManager.Instance.FirmwareUpdateProgress += FirmwareUpdateProgress;
        RobotManager.Instance.FirmwareUpdateStatus += FirmwareUpdateStatus;
    }

    protected override void CloseDialog()
    {
        base.CloseDialog();

        // The singleton keeps handler references, so without unsubscribing a closed dialog would
        // stay alive and keep receiving updates.
        RobotManager.Instance.FirmwareUpdateProgress -= FirmwareUpdateProgress;
        RobotManager.Instance.FirmwareUpdateStatus -= FirmwareUpdateStatus;
        ViewModel.Shutdown();
    }

    #region FirmwareUpdateStatus

    private async void FirmwareUpdateStatus(object sender, RobotFirmwareUpdateStatus fwuStatus)
    {
        // Events may arrive off the UI thread, so work is queued to the dialog's dispatcher.
        await DispatcherQueue.EnqueueAsync(() =>
        {
            // Only COMPLETED closes the dialog; every other state leaves it open.
            if (fwuStatus.State == RobotFirmwareUpdateState.COMPLETED)
                Dismiss();
        });
    }

    private async void FirmwareUpdateProgress(object sender, float progress)
    {
        await DispatcherQueue.EnqueueAsync(() =>
        {
            // Progress is a fraction: 0.5 formats as roughly "50.00%" and sets the bar to 50.
            ViewModel.ProgressValue = $"{progress:P2}";
            ProgressBar.Value = progress * 100;
        });
    }
    #endregion
}
