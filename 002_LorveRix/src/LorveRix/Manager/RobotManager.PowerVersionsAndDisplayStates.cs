/*
 * Handles this part of the robot manager's work: power, version and hardware-info responses from
 * the robot, and transitions of the display state machine. While the robot state machine is in
 * QUERYING, charger and battery notify responses lead on to GetBatteryInfo, and a power-state
 * response leads on to SetPersistentOptions. While it is in VALIDATING, a versions response fires
 * ON_VALIDATED or ON_NOT_SUPPORTED. The display state machine calls the Enter, Exit and Set
 * handlers on its transitions, and only a SytavanEduBoltPlus gets stabilization, LED colour and
 * matrix-display commands from them. The public Fire methods let callers push display triggers,
 * and any trigger the current state does not permit is dropped. Charging and battery-warning flags
 * carry state from one power response to the next.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using LorveRix;
using LorveRix.Display;
using Windows.UI.Core;
using Windows.UI.Xaml;
using LorveRix.Helpers;
using LorveRix.Robot;
using LorveRix.StateMachine;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Helper.EventActions;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;

using Sytavan.SDK.Robot.Convenience.UWP;
using Stateless;
using CommunityToolkit.WinUI.Helpers;
using Windows.System;
using LocalUserSettings = LorveRix.Helpers.LocalUserSettings;
using ColorHelper = CommunityToolkit.WinUI.Helpers.ColorHelper;
using Windows.UI;

namespace LorveRix.Manager
{
    public partial class RobotManager
    {
        private static readonly int BleNotReadyErrorCode = -2147020577;

        /// <summary>
        /// Lazy defers building the state machine until its Value is first read, and by default it
        /// builds only one instance even when several threads read it at once.
        /// </summary>
        private static readonly Lazy<RobotStateMachine> robotStateMachineLazy =
            new Lazy<RobotStateMachine>(() => new RobotStateMachine());

        private static readonly Lazy<RobotDisplayStateMachine> _robotDisplayStateMachineLazy =
          new Lazy<RobotDisplayStateMachine>(() => new RobotDisplayStateMachine());

        /// <summary>
        /// Lazily built single instance of the manager, following the same deferred,
        /// single-construction rule as the state machines above.
        /// </summary>
        private static readonly Lazy<RobotManager> lazy = new Lazy<RobotManager>(() => new RobotManager());

        /// <summary>
        /// Reacts only during the QUERYING phase, moving the query sequence on to the battery
        /// request; outside QUERYING the response is ignored.
        /// </summary>
        internal void OnEnableChargerStateChangedNotifyResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                GetBatteryInfo();
            }
        }

        /// <summary>
        /// Same step as the charger notify response: in QUERYING it requests battery info, and in
        /// any other state it does nothing.
        /// </summary>
        internal void OnEnableBatteryStateChangedNotifyResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                GetBatteryInfo();
            }
        }

        /// <summary>
        /// Compares the new power state against the charging flag kept from the previous response,
        /// so each handler call is one edge-detection step; the order of the blocks below matters.
        /// </summary>
        internal void OnGetPowerStateResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                SetPersistentOptions();
            }

            // JavaScript events fire only on a change and only while a program runs. For example,
            // with the previous flag false and the state now Charging, onCharging fires once; the
            // next Charging response finds the flag true and fires nothing.
            if (_robotStateMachine.IsInState(RobotState.PROGRAM_EXECUTING) &&
                _activeToy?.PowerState.RobotPowerState == RobotPowerState.Charging &&
                !_isCharging)
            {
                _javaScriptRuntimeBridge?.TriggerEvent("onCharging", null);
            }
            else if (_robotStateMachine.IsInState(RobotState.PROGRAM_EXECUTING) &&
                _activeToy?.PowerState.RobotPowerState != RobotPowerState.Charging &&
                _isCharging)
            {
                _javaScriptRuntimeBridge?.TriggerEvent("onNotCharging", null);
            }

            // Must stay after both event checks; updating it earlier would make the old and new
            // values equal and no event would ever fire. With no active toy the comparison is
            // false, so the flag becomes false.
            _isCharging = _activeToy?.PowerState.RobotPowerState == RobotPowerState.Charging;

            // The low warning is raised only when neither warning flag is set. A critical warning
            // can still follow a low one, but a low warning cannot follow a critical one, because
            // this method only ever sets these flags.
            if (_isCharging == false &&
                _activeToy?.PowerState.RobotPowerState == RobotPowerState.Low &&
                _isCriticalBattery == false &&
                _isWarningBattery == false)
            {
                // The test is repeated inside the lock so that two responses passing the unlocked
                // check together cannot both raise the same warning.
                lock (_robotWarningDialogLock)
                {
                    // Same condition as above, now under the lock; only the first thread to reach
                    // this point sets the flag and raises the dialog.
                    if (_isCharging == false &&
                        _activeToy?.PowerState.RobotPowerState == RobotPowerState.Low &&
                        _isCriticalBattery == false &&
                        _isWarningBattery == false)
                    {
                        _isWarningBattery = true;
                        SetRobotWarning(new RobotWarning { State = RobotWarningState.LowBattery, RobotName = _activeToy?.Name });
                    }
                }
            }
            else if (_isCharging == false &&
                     _activeToy?.PowerState.RobotPowerState == RobotPowerState.Critical &&
                     _isCriticalBattery == false)
            {
                // Same double check as the low-battery branch, guarding the single critical
                // warning.
                lock (_robotWarningDialogLock)
                {
                    if (_isCharging == false &&
                        _activeToy?.PowerState.RobotPowerState == RobotPowerState.Critical &&
                        _isCriticalBattery == false)
                    {
                        // Set before SetRobotWarning so that any later check sees the flag already
                        // raised.
                        _isCriticalBattery = true;
                        SetRobotWarning(new RobotWarning { State = RobotWarningState.CriticalLowBattery, RobotName = _activeToy?.Name });
                    }
                }
            }
        }

        /// <summary>
        /// Only acts while validating with an active toy. It records firmware assets labelled with
        /// the robot's version, then moves the state machine on according to the model number.
        /// </summary>
        internal void OnGetVersionsResponse(GetVersionsResponseEventArgs responseArgs)
        {
            if (_robotStateMachine.IsInState(RobotState.VALIDATING))
            {
                if (_activeToy != null)
                {
                    if (_activeToy?.HasV1Path ?? false)
                    {
                        // The version label is built as "major.minor", so major 4 and minor 12
                        // give "4.12"; if responseArgs is null, both parts are empty and the label
                        // is ".".
                        _v1FirmwareImage = new FirmwareAsset(
                            Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareUpdatePath.V1BinPath,
                            $"{responseArgs?.MainAppVersionMajor}.{responseArgs?.MainAppVersionMinor}",
                            "local",
                            false,
                            "0.0.0",
                            null
                        );
                    }

                    // Robots with this chip get two assets, the binary image and its metadata,
                    // both with the same version label.
                    if (_activeToy?.HasStChip ?? false)
                    {
                        _stFirmwareImage = new FirmwareAsset(
                            Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareUpdatePath.StBinPath,
                            $"{responseArgs?.MainAppVersionMajor}.{responseArgs?.MainAppVersionMinor}",
                            "local",
                            false,
                            "0.0.0",
                            null
                        );

                        _stFirmwareMetadata = new FirmwareAsset(
                            Sytavan.SDK.Robot.Convenience.UWP.Firmware.FirmwareUpdatePath.StMetadataPath,
                            $"{responseArgs?.MainAppVersionMajor}.{responseArgs?.MainAppVersionMinor}",
                            "local",
                            false,
                            "0.0.0",
                            null
                        );
                    }

                    // Model numbers 0 and 2 lead to ON_NOT_SUPPORTED and every other value leads
                    // to ON_VALIDATED; for example 2 is rejected and 5 is accepted. A null
                    // responseArgs makes both comparisons true, so it validates.
                    if (responseArgs?.ModelNumber != 0 && responseArgs?.ModelNumber != 2)
                    {
                        _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
                    }
                    else
                    {
                        _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_NOT_SUPPORTED);
                    }
                }
            } 
        }

        /// <summary>
        /// Stores the reported date as it arrives, with no state check.
        /// </summary>
        internal void OnGetManufacturingDateResponseHandler(DateTime dateTime)
        {
            _manufacturingDate = dateTime;
        }

        /// <summary>
        /// Stores the reported board revision byte as it arrives, with no state check.
        /// </summary>
        internal void OnGetBoardRevisionResponseHandler(byte revision)
        {
            _boardRevision = revision;
        }

        /// <summary>
        /// Writes a debug log entry and takes no other action on the response.
        /// </summary>
        private void JavaScriptRuntimeBridge_SaveMatrixAnimationsHandler(object sender, SaveMatrixAnimationsResponse e)
        {
            Logger.Instance.Debug("JavaScriptRuntimeBridge_SaveMatrixAnimationsHandler");
        }

        private void JavaScriptRuntimeBridge_JavaScriptErrorEventHandler(object sender, JavaScriptErrorObject errorObject)
        {
            // The bridge has torn the program down: the program stops, then the error goes to
            // subscribers. Invoking with no subscriber throws.
            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_PROGRAM_ERROR);
            JavaScriptErrorFromVMHandler.Invoke(this, errorObject);
        }

        /// <summary>
        /// Puts the robot into editors mode only when the display arrives from a disconnected
        /// state; other routes into Connected leave the robot's mode unchanged.
        /// </summary>
        public void EnterConnectedState(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            if (t.Source == RobotDisplayState.Disconnected || t.Source == RobotDisplayState.EditorsDisconnected)
            {
                _activeToy?.SetRobotState(RobotStateEvent.ENTER_EDITORS);
            }
        }

        /// <summary>
        /// Sound is stopped on every exit from EditorsDisconnected, whatever the destination.
        /// </summary>
        public void ExitEditorsDisconnected(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            StopPlayingSound();

            // The default display is restored only for the exact route EditorsDisconnected to
            // Editors by ShowEditors.
            if (t.Source == RobotDisplayState.EditorsDisconnected &&
              t.Destination == RobotDisplayState.Editors &&
              t.Trigger == RobotDisplayTrigger.ShowEditors)
            {
                SetDefaultDisplay(t);
            }
        }

        /// <summary>
        /// Drive mode on a Bolt Plus turns stabilization on and resets the heading, so driving
        /// starts from the robot's current facing.
        /// </summary>
        public void EnterDriveState(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetStabilization(true, null);
                ResetHeading(null);
            }
        }

        /// <summary>
        /// Undoes the stabilization turned on by EnterDriveState, for Bolt Plus only.
        /// </summary>
        public void ExitDriveState(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetStabilization(false, null);
            }
        }

        /// <summary>
        /// Runs the program-exit steps with this transition, then asks the display machine to show
        /// the editors. This Fire call is not the thread-safe wrapper the public Fire methods use.
        /// </summary>
        public void ExitDriveProgrammingState(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            ExitProgramRunningState(t);
            _robotDisplayStateMachine.Fire(RobotDisplayTrigger.ShowEditors);
        }

        /// <summary>
        /// Paired with ExitProgramRunningState: moving between ProgramRunning and DriveProgramming
        /// sends neither ENTER_PROGRAM nor EXIT_PROGRAM, so the robot stays in program mode across
        /// that move.
        /// </summary>
        public void EnterProgramRunningState(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            if (t.Source == RobotDisplayState.DriveProgramming)
            {
                return;
            }

            _activeToy?.SetRobotState(RobotStateEvent.ENTER_PROGRAM);

            if (_activeToy is SytavanEduBoltPlus)
            {
                ClearDisplay(null);
            }
        }

        /// <summary>
        /// Skips EXIT_PROGRAM when heading to DriveProgramming. Otherwise it leaves program mode,
        /// and a Bolt Plus also loses stabilization and gets its default display back.
        /// </summary>
        public void ExitProgramRunningState(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            if (t.Destination == RobotDisplayState.DriveProgramming)
            {
                return;
            }

            _activeToy?.SetRobotState(RobotStateEvent.EXIT_PROGRAM);

            if (_activeToy is SytavanEduBoltPlus)
            {
                SetStabilization(false, null);
                SetDefaultDisplay(null);
            }
        }

        /// <summary>
        /// Read-only query of the robot connection state machine.
        /// </summary>
        public bool IsInState(RobotState state)
        {
            return _robotStateMachine.IsInState(state);
        }

        public bool IsInDisplayState(RobotDisplayState state)
        {
            return _robotDisplayStateMachine.IsInState(state);
        }

        /// <summary>
        /// Every Fire method checks CanFireThreadSafe first, so a trigger the current state does
        /// not permit is dropped without firing.
        /// </summary>
        public void FireRobotConnected()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.RobotConnected))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.RobotConnected);
            }
        }

        public void FireEditorsLoaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.ShowEditors))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.ShowEditors);
            }
        }

        public void FireEditorsUnloaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.UnloadEditors))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.UnloadEditors);
            }
        }

        public void FireDriveLoaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.ShowDrive))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.ShowDrive);
            }
        }

        public void FireDriveUnloaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.UnloadDrive))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.UnloadDrive);
            }
        }

        public void FireManualDriveLoaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.ShowManualDrive))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.ShowManualDrive);
            }
        }

        /// <summary>
        /// Fires UnloadDrive, the same trigger as FireDriveUnloaded, so the state machine sees no
        /// difference between leaving manual drive and leaving drive.
        /// </summary>
        public void FireManualDriveUnloaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.UnloadDrive))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.UnloadDrive);
            }
        }

        public void FireAimLoaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.ShowAim))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.ShowAim);
            }
        }

        public void FireAimUnloaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.UnloadAim))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.UnloadAim);
            }
        }

        public void FireOptionsLoaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.ShowOptions))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.ShowOptions);
            }
        }

        public void FireOptionsUnloaded()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.UnloadOptions))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.UnloadOptions);
            }
        }

        public void FireProgramRunning()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.RunProgram))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.RunProgram);
            }
        }

        public void FireProgramStopped()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.StopProgram))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.StopProgram);
            }
        }

        /// <summary>
        /// The colour goes to both the permission check and the parameterized trigger, so both see
        /// the same argument.
        /// </summary>
        public void FireDisplayColor(Color color)
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayStateMachine.ShowColorTrigger, color))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayStateMachine.ShowColorTrigger, color);
            }
        }

        public void FireDisplayImage(string imageId)
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayStateMachine.ShowImageTrigger, imageId))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayStateMachine.ShowImageTrigger, imageId);
            }
        }

        /// <summary>
        /// Both the animation id and the looping flag travel with the parameterized trigger to the
        /// handler.
        /// </summary>
        public void FireDisplayAnimation(string animationId, bool looping)
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayStateMachine.ShowAnimationTrigger, animationId, looping))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayStateMachine.ShowAnimationTrigger, animationId, looping);
            }
        }

        public void FireRestoreDisplay()
        {
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.RestoreDisplay))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.RestoreDisplay);
            }
        }

        /// <summary>
        /// Callers may pass null because SetDriveDisplay never reads the transition.
        /// </summary>
        public void SetDefaultDisplay(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition t)
        {
            SetDriveDisplay(t);
        }

        /// <summary>
        /// The result depends on the source state. Leaving DriveProgramming turns stabilization
        /// off, and also restores the default display if the destination is Editors. Coming from
        /// Editors restores the default display. Any other source does nothing.
        /// </summary>
        public void SetEditorsDisplay(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                if (transition.Source == RobotDisplayState.DriveProgramming)
                {
                    SetStabilization(false, null);
                }
                else if (transition.Source == RobotDisplayState.Editors)
                {
                    SetDefaultDisplay(transition);
                }

                if (transition.Source == RobotDisplayState.DriveProgramming &&
                transition.Destination == RobotDisplayState.Editors)
                {
                    SetDefaultDisplay(transition);
                }
            }
        }

        public void SetOptionsDisplay(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetBatteryImageRobot(_activeToy?.PowerState);
            }
        }

        /// <summary>
        /// Builds the robot's colour from user settings. The main LED always gets that colour, and
        /// the matrix shows either the same colour or a saved image or animation.
        /// </summary>
        public void SetDriveDisplay(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                var color = LocalUserSettings.Instance.GetUserRobotColor();
                var brightness = LocalUserSettings.Instance.UserRobotColorBrightness;

                // Keeps the user's hue, saturation and alpha and replaces only the value
                // (brightness) component.
                var hsv = ColorHelper.ToHsv(color);
                // Brightness is treated as a percentage capped at 1. For example, 50 gives 0.5 and
                // 150 gives 1; no lower bound is applied.
                var v = Math.Min((brightness * .01f), 1);
                var calculatedColor = ColorHelper.FromHsv(hsv.H, hsv.S, v, hsv.A);

                // The LED always gets full alpha; brightness is carried only by the HSV value
                // computed above.
                SetRobotColor(calculatedColor.R, calculatedColor.G, calculatedColor.B, MAX_ALPHA);

                // When linked, the matrix mirrors the LED colour and any saved image is ignored.
                if (LocalUserSettings.Instance.IsRobotDisplayLinked)
                {
                    SetDisplayColor(calculatedColor, null);
                }
                else
                {
                    // A saved entry is sent by its firmware id; an animation is always sent
                    // looping.
                    var display = LocalUserSettings.Instance.RobotDisplayImage;

                    if (display != null)
                    {
                        if (display.IsAnimation)
                        {
                            SetDisplayAnimation(display.FirmwareId.ToString(), true, null);
                        }
                        else
                        {
                            SetDisplayImage(display.FirmwareId.ToString(), null);
                        }
                    }
                    else
                    {
                        // With nothing saved, the built-in default image is sent straight to the
                        // toy instead of through the manager's SetDisplayImage.
                        _activeToy?.SetDisplayImage(RobotDisplayAssets.BOLT_PLUS_DEFAULT_IMAGE, null);
                    }
                }

            }
        }

        /// <summary>
        /// Aiming on a Bolt Plus turns stabilization on and then plays the aim animation.
        /// </summary>
        public void SetAimDisplay(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetStabilization(true, null);
                PlayAimAnimation();
            }
        }

        /// <summary>
        /// Turns stabilization off, then applies the editors and default displays.
        /// </summary>
        public void UnloadAimAndSetEditors(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetStabilization(false, null);
                // SetEditorsDisplay may itself call SetDefaultDisplay, depending on the source
                // state, so the default display can be sent twice on this transition.
                SetEditorsDisplay(transition);
                SetDefaultDisplay(transition);
            }
        }

        /// <summary>
        /// A running program on a Bolt Plus starts with stabilization on and an empty matrix.
        /// </summary>
        public void SetProgramDisplay(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetStabilization(true, null);
                ClearDisplay(null);
            }
        }

        /// <summary>
        /// Adapts the state machine's parameterized image trigger to the per-robot call; the
        /// transition is not used.
        /// </summary>
        public void SetDisplayImage(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition, string imageId)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetDisplayImage(imageId, null);
            }
        }

        /// <summary>
        /// Adapts the parameterized animation trigger in the same way, passing the looping flag
        /// through.
        /// </summary>
        public void SetDisplayAnimation(StateMachine<RobotDisplayState, RobotDisplayTrigger>.Transition transition, string animationId, bool isLooping)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                SetDisplayAnimation(animationId, isLooping, null);
            }
        }

        /// <summary>
        /// Maps the power level to a battery image. robotPower is read without a null check, so it
        /// must be set whenever the active toy is a Bolt Plus.
        /// </summary>
        public void SetBatteryImageRobot(RobotPower robotPower)
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                // The bands run from charging through 100 to 80 percent down to 39 to 20 percent,
                // each with its own image.
                if (robotPower.RobotPowerLevel == RobotPowerLevel.Charging)
                {
                    SetDisplayImage(RobotDisplayAssets.BATTERY_IMAGE_CHARGING, null);
                }
                else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent100To80)
                {
                    SetDisplayImage(RobotDisplayAssets.BATTERY_IMAGE_FULL, null);
                }
                else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent79To60)
                {
                    SetDisplayImage(RobotDisplayAssets.BATTERY_IMAGE_NORMAL, null);
                }
                else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent59To40)
                {
                    SetDisplayImage(RobotDisplayAssets.BATTERY_IMAGE_HALF, null);
                }
                else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent39To20)
                {
                    SetDisplayImage(RobotDisplayAssets.BATTERY_IMAGE_LOW, null);
                }
                else if (robotPower.RobotPowerLevel == RobotPowerLevel.Percent19To0 || robotPower.RobotPowerLevel == RobotPowerLevel.Percent0)
                {
                    SetDisplayImage(RobotDisplayAssets.BATTERY_IMAGE_CRITICAL, null);
                }
                else
                {
                    // Any level not matched above, such as an unknown value, leaves the matrix
                    // blank.
                    ClearDisplay(null);
                }
            }
        }
    }
}
