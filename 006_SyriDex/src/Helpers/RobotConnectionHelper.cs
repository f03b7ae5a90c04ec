/*
 * Runs the robot connection flow as a chain of modal dialogs and returns the resulting connection
 * status. ShowConnectRobot first makes sure Bluetooth is on. For a connected robot it shows the
 * options dialog; otherwise it has a robot type chosen if none is saved, scans, and hands the
 * chosen robot to ReadyRobot. The static fields act as shared dialog slots, so the firmware,
 * warning and protection dialogs can hide the connection animation or each other. Each show method
 * clears its slot afterwards only if its own dialog still holds it.
 */
using System;
using System.Threading.Tasks;

using CommunityToolkit.WinUI;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using LorveRix.Helpers;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using SyriDex.Dialogs;

namespace SyriDex.Helpers;

public static class RobotConnectionHelper
{
    /// <summary>
    /// Holds the connection animation dialog only while ReadyRobot awaits it, and is null
    /// otherwise. The other show methods hide it through this field, which ends that await early.
    /// </summary>
    private static ConnectionAnimationDialog _connectionDialog;
    /// <summary>
    /// Single slot for whichever firmware, warning or protection dialog is open. The warning and
    /// protection methods use it to refuse to stack, and the firmware methods use it to replace the
    /// open dialog.
    /// </summary>
    private static ContentDialogBase _dialog;

    /// <summary>
    /// Set by ReadyRobot after the connection dialog closes, whatever status it ended with.
    /// </summary>
    public static ScanningRobot PreviouslySelectedRobot { get; set; }
    
    /// <summary>
    /// ReadyRobot resets this to false at the start of every connection attempt.
    /// </summary>
    public static bool UserDisconnectRequested { get; set; }

    public static async Task<RobotConnectionStatus> ShowConnectRobot(XamlRoot root, RobotConnectionStatus status)
    {
        var newStatus = RobotConnectionStatus.DISCONNECTED;
        // If Bluetooth is off, the user must agree to enable it and the enable must succeed before
        // anything else runs; otherwise the result is DISCONNECTED.
        var bluetoothEnabled = await BluetoothHelper.IsBluetoothEnabledAsync();
        if (!bluetoothEnabled)
        {
            if (await ShowBluetoothWarning(root))
            {
                // From here the branch repeats the Bluetooth-on flow further below, now that
                // Bluetooth has been enabled.
                if (status == RobotConnectionStatus.CONNECTED)
                {
                    var robotOptionsDialog = new RobotOptionsDialog
                    {
                        XamlRoot = root
                    };
                    await robotOptionsDialog.ShowAsync();

                    // A forced request takes precedence. Either kind of request leads to the same
                    // FireForceUpdateFirmware call.
                    if (robotOptionsDialog.ForceFirmwareUpdateRequested)
                    {
                        Logger.Instance.Information("Force updating firmware now!");
                        RobotManager.Instance.FireForceUpdateFirmware();
                    }
                    else if (robotOptionsDialog.OptionalFirmwareUpdateRequested)
                    {
                        Logger.Instance.Information("Optional update firmware requested!");
                        RobotManager.Instance.FireForceUpdateFirmware();
                    }

                    // The options dialog does not change the connection, so the status stays
                    // CONNECTED whatever the user picked.
                    newStatus = RobotConnectionStatus.CONNECTED;
                }
                else
                {
                    // The default enum value means no robot type has been saved yet, so the user
                    // must choose one before scanning.
                    if (LocalUserSettings.Instance.UserRobotType == default(RobotType))
                    {
                        var chooseRobotTypeDialog = new ChooseRobotTypeDialog
                        {
                            XamlRoot = root
                        };
                        await chooseRobotTypeDialog.ShowAsync();

                        // If the chooser closes without a type, no scan happens and the status
                        // stays DISCONNECTED, which ends the flow.
                        if (chooseRobotTypeDialog.SelectedRobotType != default(RobotType))
                        {
                            LocalUserSettings.Instance.SetUserRobotType(chooseRobotTypeDialog.SelectedRobotType);
                            var scanForRobotsDialog = new ScanForRobotsDialog
                            {
                                XamlRoot = root
                            };
                            await scanForRobotsDialog.ShowAsync();

                            if (scanForRobotsDialog.SelectedRobot != null)
                            {
                                newStatus = await ReadyRobot(scanForRobotsDialog.SelectedRobot, root);
                            }
                            else
                            {
                                // set back to default robot type
                                LocalUserSettings.Instance.SetUserRobotType(default);
                                // Because the type was just reset, the recursive call opens the
                                // type chooser again. Cancelling that chooser is what ends this
                                // loop. In this branch the recursive call also rechecks Bluetooth.
                                newStatus = await ShowConnectRobot(root, RobotConnectionStatus.DISCONNECTED);
                            }
                        }
                    }
                    else
                    {
                        // A type is already saved, so the flow goes straight to scanning.
                        var scanForRobotsDialog = new ScanForRobotsDialog
                        {
                            XamlRoot = root
                        };
                        await scanForRobotsDialog.ShowAsync();

                        if (scanForRobotsDialog.SelectedRobot != null)
                        {
                            newStatus = await ReadyRobot(scanForRobotsDialog.SelectedRobot, root);
                        }
                        else
                        {
                            LocalUserSettings.Instance.SetUserRobotType(default);
                            // The saved type is cleared, so closing the scan without a robot sends
                            // the user back to the type chooser rather than the same scan.
                            newStatus = await ShowConnectRobot(root, RobotConnectionStatus.DISCONNECTED);
                        }
                    }
                }
            }
            else
            {
                // The user declined the warning, or enabling Bluetooth failed.
                newStatus = RobotConnectionStatus.DISCONNECTED;
            }
        }
        else
        {
            if (status == RobotConnectionStatus.CONNECTED)
            {
                var robotOptionsDialog = new RobotOptionsDialog
                {
                    XamlRoot = root
                };
                await robotOptionsDialog.ShowAsync();

                if (robotOptionsDialog.ForceFirmwareUpdateRequested)
                {
                    Logger.Instance.Information("Force updating firmware now!");
                    RobotManager.Instance.FireForceUpdateFirmware();
                }
                else if (robotOptionsDialog.OptionalFirmwareUpdateRequested)
                {
                    Logger.Instance.Information("Optional update firmware requested!");
                    RobotManager.Instance.FireForceUpdateFirmware();
                }

                newStatus = RobotConnectionStatus.CONNECTED;
            }
            else
            {
                // The flow is the same as the Bluetooth-off branch above, except that the type is
                // cleared with null instead of default.
                if (LocalUserSettings.Instance.UserRobotType == default(RobotType))
                {
                    var chooseRobotTypeDialog = new ChooseRobotTypeDialog
                    {
                        XamlRoot = root
                    };
                    await chooseRobotTypeDialog.ShowAsync();

                    if (chooseRobotTypeDialog.SelectedRobotType != default(RobotType))
                    {
                        LocalUserSettings.Instance.SetUserRobotType(chooseRobotTypeDialog.SelectedRobotType);
                        var scanForRobotsDialog = new ScanForRobotsDialog
                        {
                            XamlRoot = root
                        };
                        await scanForRobotsDialog.ShowAsync();

                        if (scanForRobotsDialog.SelectedRobot != null)
                        {
                            newStatus = await ReadyRobot(scanForRobotsDialog.SelectedRobot, root);
                        }
                        else
                        {
                            LocalUserSettings.Instance.SetUserRobotType(null);
                            // The type is cleared, so this recursion reaches the type chooser, and
                            // cancelling it returns DISCONNECTED through every level.
                            newStatus = await ShowConnectRobot(root, RobotConnectionStatus.DISCONNECTED);
                        }
                    }
                }
                else
                {
                    var scanForRobotsDialog = new ScanForRobotsDialog
                    {
                        XamlRoot = root
                    };
                    await scanForRobotsDialog.ShowAsync();

                    if (scanForRobotsDialog.SelectedRobot != null)
                    {
                        newStatus = await ReadyRobot(scanForRobotsDialog.SelectedRobot, root);
                    }
                    else
                    {
                        // set back to default robot type
                        LocalUserSettings.Instance.SetUserRobotType(null);
                        newStatus = await ShowConnectRobot(root, RobotConnectionStatus.DISCONNECTED);
                    }
                }
            }
        }

        // Recursive calls pass their result straight up, so the innermost dialog outcome decides
        // the returned status.
        return newStatus;
    }

    public static async Task<bool> ShowBluetoothWarning(XamlRoot root)
    {
        var bluetoothWarningDialog = new ContentDialog
        {
            Title = "bluetooth_disabled".GetLocalized("Resources"),
            Content = "enable_bluetooth_now".GetLocalized("Resources"),
            CloseButtonText = "no".GetLocalized("Resources"),
            PrimaryButtonText = "yes".GetLocalized("Resources"),
            XamlRoot = root
        };

        // Only the primary button attempts to enable Bluetooth. The result is true only if that
        // attempt reports success, and closing the dialog or answering no returns false.
        if (await bluetoothWarningDialog.ShowAsync() == ContentDialogResult.Primary)
        {
            return await BluetoothHelper.EnableBluetoothAsync();
        }

        return false;
    }

    /// <summary>
    /// Prepares the chosen robot, blocks until the connection animation dialog closes and returns the
    /// connection status the dialog last had from the robot manager.
    /// </summary>
    public static async Task<RobotConnectionStatus> ReadyRobot(ScanningRobot selectedRobot, XamlRoot root)
    {
        // The key and the robot are handed to the manager before the animation dialog opens, so
        // the dialog observes an attempt already in progress.
        RobotManager.Instance.SetCmsKey(Config.Instance.CmsKey);
        RobotManager.Instance.ReadyToy(selectedRobot);
        UserDisconnectRequested = false;
        RobotConnectionStatus status;

        try
        {
            // Stored in the shared field so the firmware, warning and protection methods can hide
            // it. Hiding it ends the await below early with whatever status the dialog held at
            // that moment.
            _connectionDialog = new ConnectionAnimationDialog
            {
                XamlRoot = root
            };
            await _connectionDialog.ShowAsync();
            status = _connectionDialog.ConnectionStatus;
        }
        finally
        {
            // The field is cleared even if showing throws, so no other method later hides a dialog
            // that is already gone.
            _connectionDialog = null;
        }
        
        PreviouslySelectedRobot = selectedRobot;

        // Warning notifications are fetched only after the animation has closed, so any warning
        // dialog they lead to does not compete with it.
        await RobotManager.Instance.GetRobotWarningNotificationsAsync();
        return status;
    }

    public static async Task ShowFirmwareUpdateDialog(XamlRoot root)
    {
        // Firmware dialogs take over from any open dialog instead of waiting. Hiding it also
        // resumes that dialog's own method, whose finally block then sees the slot already taken.
        if (_dialog != null)
        {
            _dialog.Hide();
        }

        if (_connectionDialog != null)
        {
            _connectionDialog.Hide();
        }

        ContentDialogBase shownDialog = null;
        try
        {
            _dialog = shownDialog = new FirmwareUpdateDialog
            {
                XamlRoot = root
            };
            await _dialog.ShowAsync();
        }
        finally
        {
            // For example, warning dialog A is open and this method hides it and stores B. When
            // A's await returns, A's finally block finds the slot holding B and leaves it alone.
            // B's own finally block later clears it.
            if (_dialog == shownDialog)
            {
                _dialog = null;
            }
        }
    }

    public static async Task ShowFirmwareUpdateFailedDialog(XamlRoot root)
    {
        // The same replace-and-hide rule applies as for the firmware update dialog.
        if (_dialog != null)
        {
            _dialog.Hide();
        }

        if (_connectionDialog != null)
        {
            _connectionDialog.Hide();
        }

        ContentDialogBase shownDialog = null;
        try
        {
            _dialog = shownDialog = new FirmwareUpdateFailedAnimationDialog
            {
                XamlRoot = root
            };
            await _dialog.ShowAsync();
        }
        finally
        {
            if (_dialog == shownDialog)
            {
                _dialog = null;
            }
        }
    }
    
    public static async Task ShowRobotWarningDialog(XamlRoot root, RobotWarning robotWarning)
    {
        // Warnings never replace an open dialog; a warning that arrives while another dialog is
        // shown is dropped.
        if (_dialog != null)
        {
            return;
        }

        if (_connectionDialog != null)
        {
            _connectionDialog.Hide();
        }

        ContentDialogBase shownDialog = null;
        try
        {
            // Firmware update failures get a dedicated dialog built from the robot name. Every
            // other state uses the general warning dialog with the whole warning.
            switch (robotWarning.State)
            {
                case RobotWarningState.FirmwareUpdateFailure:
                    _dialog = shownDialog = new RobotFirmwareUpdateFailureDialog(robotWarning.RobotName)
                    {
                        XamlRoot = root
                    };
                    await _dialog.ShowAsync();
                    break;
                default:
                    _dialog = shownDialog = new RobotWarningDialog(robotWarning)
                    {
                        XamlRoot = root
                    };
                    await _dialog.ShowAsync();
                    break;
            }
        }
        finally
        {
            if (_dialog == shownDialog)
            {
                _dialog = null;
            }
        }

        // This runs only after the warning dialog has closed. It does not run when the method
        // returned early because another dialog was open.
        if (robotWarning.State == RobotWarningState.WatchdogTimerReset)
        {
            await RobotManager.Instance.EnableEfuseAsync(); // enable here because watchdog reset gets reported with each
                                                            // new discovery
        }
    }

    public static async Task ShowRobotProtectionStatusDialog(XamlRoot root,
        ProtectionStatuses protectionStatus)
    {
        // Like warnings, protection status dialogs are skipped while any dialog occupies the slot.
        if (_dialog != null)
        {
            return;
        }

        if (_connectionDialog != null)
        {
            _connectionDialog.Hide();
        }

        ContentDialogBase shownDialog = null;
        try
        {
            _dialog = shownDialog = new RobotProtectionStatusDialog(protectionStatus)
            {
                XamlRoot = root
            };
            await _dialog.ShowAsync();
        }
        finally
        {
            // The slot is released only if it still holds this dialog, keeping any dialog that
            // replaced it registered.
            if (_dialog == shownDialog)
            {
                _dialog = null;
            }
        }
    }
}
