/*
 * Models the robot connection lifecycle as a Stateless state machine. It starts in DISCONNECTED
 * and moves through scanning, connecting, validation, firmware checking or updating and querying
 * to READY, from which programs are started, run and stopped. Entry and exit actions call into
 * RobotManager.Instance, so the machine drives the manager while progress is reported back by
 * firing triggers. States are grouped under the superstates NOT_INITIALIZED and INITIALIZED, whose
 * ON_DISCONNECTED transition applies to every substate that does not ignore that trigger itself.
 * The CanFireThreadSafe and FireTriggerThreadSafe wrappers share one lock, so calls made through
 * them check or fire one at a time.
 */
using System.Collections.Generic;
using LorveRix.Manager;
using LorveRix.Robot;
using Sytavan.Edu.Helper;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Stateless;

namespace LorveRix.StateMachine
{
    /// <summary>
    /// Inherits Configure, Fire, CanFire and the transition hooks from the Stateless base, keyed by
    /// the RobotState and RobotTrigger enums.
    /// </summary>
    public class RobotStateMachine : StateMachine<RobotState, RobotTrigger>
    {
        /// <summary>
        /// Parameterized trigger objects tie a payload type to a trigger value so OnEntryFrom
        /// handlers get typed arguments; this one carries the string that CONNECTING's entry passes
        /// to ConnectToToy.
        /// </summary>
        public static TriggerWithParameters<string> RobotSelectedTrigger =
            new TriggerWithParameters<string>(RobotTrigger.ON_TOY_SELECTED);

        /// <summary>
        /// Carries the toy and bool that VALIDATING's entry passes to RobotFound.
        /// </summary>
        public static TriggerWithParameters<SytavanEduToy, bool> RobotReadyTrigger =
            new TriggerWithParameters<SytavanEduToy, bool>(RobotTrigger.ON_TOY_READY);

        /// <summary>
        /// Carries the string passed to OnProgramStarting when PROGRAM_STARTING is entered through
        /// it.
        /// </summary>
        public static TriggerWithParameters<string> StartProgramTrigger =
            new TriggerWithParameters<string>(RobotTrigger.ON_START_PROGRAM);

        public static TriggerWithParameters<string> StartProgramSuccessTrigger =
            new TriggerWithParameters<string>(RobotTrigger.ON_START_PROGRAM_SUCCESS);
        
        /// <summary>
        /// Carries two ints and a string that PROGRAM_STOPPING's entry forwards to
        /// StartProgramFailed.
        /// </summary>
        public static TriggerWithParameters<int,int,string> StartProgramFailedTrigger =
            new TriggerWithParameters<int,int,string>(RobotTrigger.ON_START_PROGRAM_FAILED);

        /// <summary>
        /// Carries the asset list that UPDATING_FIRMWARE's entry passes to UpdateFirmware; it is
        /// fired under the ON_UPDATE_FOUND value.
        /// </summary>
        public static TriggerWithParameters<List<FirmwareAsset>> StartFirmwareUpdateTrigger =
            new TriggerWithParameters<List<FirmwareAsset>>(RobotTrigger.ON_UPDATE_FOUND);

        /// <summary>
        /// The single lock taken by every thread-safe wrapper at the bottom of the class.
        /// </summary>
        private readonly object _robotStateMachineTransitionLock = new object();

        #region Constructor
        /// <summary>
        /// Passing DISCONNECTED to the base makes it the initial state; no entry action runs for it
        /// at construction.
        /// </summary>
        public RobotStateMachine() : base(RobotState.DISCONNECTED)
        {
            // Each RobotManager.Instance.X argument in the configuration is a method group bound
            // at this call, so Instance must already return its object here and later replacements
            // are not seen; only CONNECTION_FAILED's lambda reads Instance at each entry.
            ConfigureStateMachine();
            OnTransitioned(OnTransitioned);
            // With this handler registered, Stateless calls it instead of throwing for a trigger
            // that is neither permitted nor ignored in the current state or its superstates; the
            // body is empty, so such a trigger leaves the state unchanged.
            OnUnhandledTrigger(OnUnHandled);
        }

        private void OnTransitioned(Transition obj)
        {
            // Runs after every transition, reentries included, and logs the machine's string form
            // at debug level.
            Logger.Instance.Debug(ToString());
        }

        private void OnUnHandled(RobotState state, RobotTrigger trigger)
        {

        }
        #endregion

        #region State Configuration
        private void ConfigureStateMachine()
        {
            // Superstate of every pre-READY state: DO_STOP_PROGRAM is ignored in all of them, and
            // ON_DISCONNECTED leads to DISCONNECTED from any substate that does not ignore it,
            // such as SCANNING, CONNECTING, VALIDATING or QUERYING.
            Configure(RobotState.NOT_INITIALIZED)
                .Ignore(RobotTrigger.DO_STOP_PROGRAM)
                .Permit(RobotTrigger.ON_DISCONNECTED, RobotState.DISCONNECTED);

            // Superstate of READY and the three program states; none of them overrides
            // ON_DISCONNECTED, so a drop leaves through their exit actions, for example
            // DidStopProgram from PROGRAM_STOPPING.
            Configure(RobotState.INITIALIZED)
                .Permit(RobotTrigger.ON_DISCONNECTED, RobotState.DISCONNECTED);

            // The trigger-specific entry actions are registered before the general one and run
            // first: ON_UPDATE_FAILED from UPDATING_FIRMWARE runs
            // StateMachineFirmwareUpdateFailed, then RobotDisconnected. The reentry triggers exit
            // and re-enter, so DID_STOP_PROGRAM runs DidStopProgram and RobotDisconnected again.
            // The local Ignore of ON_DISCONNECTED takes precedence over the superstate's Permit.
            Configure(RobotState.DISCONNECTED)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntryFrom(RobotTrigger.ON_CONNECT_FAILED, RobotManager.Instance.RobotConnectFailed)
                .OnEntryFrom(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER, RobotManager.Instance.RobotConnectFailedInCharger)
                .OnEntryFrom(RobotTrigger.ON_UPDATE_FAILED, RobotManager.Instance.StateMachineFirmwareUpdateFailed)
                .OnEntryFrom(RobotTrigger.DID_STOP_PROGRAM, RobotManager.Instance.DidStopProgram)
                .OnEntry(RobotManager.Instance.RobotDisconnected)
                .Permit(RobotTrigger.ON_START_SCANNING, RobotState.SCANNING)
                .Permit(RobotTrigger.ON_TOY_SELECTED, RobotState.CONNECTING)
                .Permit(RobotTrigger.ON_TOY_READY, RobotState.VALIDATING)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_QUERIED)
                .Ignore(RobotTrigger.ON_DISCONNECTED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Ignore(RobotTrigger.ON_STOP_SCANNING)
                .PermitReentry(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE)
                .PermitReentry(RobotTrigger.BLE_DEVICE_NOT_READY)
                .PermitReentry(RobotTrigger.DID_STOP_PROGRAM);

            // Scanning starts on every entry and stops on every exit, so leaving by selection,
            // stop, force update, BLE_NOT_READY or a superstate ON_DISCONNECTED all stop it; a
            // repeated ON_START_SCANNING is ignored rather than re-entering.
            Configure(RobotState.SCANNING)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(RobotManager.Instance.StartScanning)
                .OnExit(RobotManager.Instance.StopScanning)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Permit(RobotTrigger.ON_TOY_SELECTED, RobotState.CONNECTING)
                .Permit(RobotTrigger.ON_STOP_SCANNING, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE, RobotState.FORCE_UPDATING_FIRMWARE)
                .Permit(RobotTrigger.BLE_DEVICE_NOT_READY, RobotState.BLE_NOT_READY);
            
            // Apart from the ignored triggers, the state changes only on ON_STOP_SCANNING here or
            // ON_DISCONNECTED through the superstate; anything else reaches the empty unhandled
            // handler.
            Configure(RobotState.BLE_NOT_READY)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(RobotManager.Instance.BleNotReady)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE)
                .Ignore(RobotTrigger.BLE_DEVICE_NOT_READY)
                .Permit(RobotTrigger.ON_STOP_SCANNING, RobotState.DISCONNECTED);

            // ConnectToToy runs only when entered through RobotSelectedTrigger, with its string;
            // the connection timer starts on every entry and is cancelled on every exit. A timeout
            // goes to RECONNECTING, whose ON_TOY_SELECTED returns here and starts a fresh timer.
            // ON_FIRMWARE_VERSION_TOO_LOW skips validation and the update check and goes straight
            // to QUERYING.
            Configure(RobotState.CONNECTING)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntryFrom(RobotSelectedTrigger, RobotManager.Instance.ConnectToToy)
                .OnEntry(RobotManager.Instance.StartConnectionTimer)
                .OnExit(RobotManager.Instance.CancelConnectionTimer)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Permit(RobotTrigger.ON_READY_FAILED, RobotState.CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER, RobotState.CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_CONNECTING_TIMEOUT, RobotState.RECONNECTING)
                .Permit(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE, RobotState.FORCE_UPDATING_FIRMWARE)
                .Permit(RobotTrigger.ON_TOY_READY, RobotState.VALIDATING)
                .Permit(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW, RobotState.QUERYING);

            // Nothing is ignored here, so any trigger besides the three permitted ones and the
            // superstate's ON_DISCONNECTED goes to the unhandled handler.
            Configure(RobotState.RECONNECTING)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(RobotManager.Instance.ReconnectToToy)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER, RobotState.CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_TOY_SELECTED, RobotState.CONNECTING);

            // The lambda passes the Transition, so ConnectionFailed can see the source state and
            // which trigger failed. A second failure report moves on to DISCONNECTED, where the
            // matching entry handler runs before RobotDisconnected; ON_TOY_READY can still recover
            // into VALIDATING.
            Configure(RobotState.CONNECTION_FAILED)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(t => RobotManager.Instance.ConnectionFailed(t))
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_DISCONNECTED)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE, RobotState.FORCE_UPDATING_FIRMWARE)
                .Permit(RobotTrigger.ON_TOY_READY, RobotState.VALIDATING);

            // RobotFound gets the toy and bool only when entered through RobotReadyTrigger; the
            // version-check timer is started on entry and cancelled on exit. The in-charger
            // failure is ignored here, while a plain ON_CONNECT_FAILED goes to DISCONNECTED.
            Configure(RobotState.VALIDATING)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntryFrom(RobotReadyTrigger, RobotManager.Instance.RobotFound)
                .OnEntry(RobotManager.Instance.StartFirmwareVersionCheckTimer)
                .OnExit(RobotManager.Instance.CancelFirmwareVersionCheckTimer)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_VALIDATED, RobotState.FIRMWARE_UPDATE_CHECK)
                .Permit(RobotTrigger.ON_NOT_SUPPORTED, RobotState.NOT_SUPPORTED);

            // Entry actions run in registration order, FirmwareUpdateCheck then
            // StartInitializationTimer. Moving to QUERYING cancels the timer on exit and QUERYING
            // starts it again, so the initialization timer restarts rather than continuing across
            // the two states.
            Configure(RobotState.FIRMWARE_UPDATE_CHECK)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(RobotManager.Instance.FirmwareUpdateCheck)
                .OnEntry(RobotManager.Instance.StartInitializationTimer)
                .OnExit(RobotManager.Instance.CancelInitializationTimer)
                .Ignore(RobotTrigger.ON_QUERIED)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_UPDATE_FOUND, RobotState.UPDATING_FIRMWARE)
                .Permit(RobotTrigger.ON_NO_UPDATE, RobotState.QUERYING)
                .Permit(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW, RobotState.QUERYING);

            // UpdateFirmware receives the asset list only when entered through
            // StartFirmwareUpdateTrigger. ON_DISCONNECTED is ignored here, a connect failure goes
            // to FIRMWARE_UPDATE_CONNECTION_FAILED instead of DISCONNECTED, and ON_UPDATE_FAILED
            // lands in DISCONNECTED, where StateMachineFirmwareUpdateFailed runs.
            Configure(RobotState.UPDATING_FIRMWARE)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntryFrom(StartFirmwareUpdateTrigger, RobotManager.Instance.UpdateFirmware)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_DISCONNECTED)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE)
                .Permit(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE, RobotState.UPDATED_FIRMWARE)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.FIRMWARE_UPDATE_CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_UPDATE_FAILED, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_TOY_READY, RobotState.VALIDATING)
                .Permit(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW, RobotState.QUERYING);

            // ForceUpdateFirmware runs on every entry, including each ON_FORCE_FIRMWARE_UPDATE
            // reentry; unlike UPDATING_FIRMWARE, a connecting timeout here goes to RECONNECTING.
            Configure(RobotState.FORCE_UPDATING_FIRMWARE)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(RobotManager.Instance.ForceUpdateFirmware)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_DISCONNECTED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .PermitReentry(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE)
                .Permit(RobotTrigger.ON_UPDATE_FOUND, RobotState.UPDATING_FIRMWARE)
                .Permit(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE, RobotState.UPDATED_FIRMWARE)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.FIRMWARE_UPDATE_CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_UPDATE_FAILED, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_CONNECTING_TIMEOUT, RobotState.RECONNECTING)
                .Permit(RobotTrigger.ON_TOY_READY, RobotState.VALIDATING)
                .Permit(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW, RobotState.QUERYING);

            // Has no entry or exit actions; it waits for ON_TOY_READY, which repeats validation
            // and the update check, or ON_CONNECT_FAILED.
            Configure(RobotState.UPDATED_FIRMWARE)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_DISCONNECTED)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Permit(RobotTrigger.ON_CONNECT_FAILED, RobotState.FIRMWARE_UPDATE_CONNECTION_FAILED)
                .Permit(RobotTrigger.ON_TOY_READY, RobotState.VALIDATING);

            // Among the listed triggers only ON_UPDATE_FAILED changes state, to DISCONNECTED,
            // where StateMachineFirmwareUpdateFailed runs before RobotDisconnected; the rest are
            // ignored here or by the superstate, and unlisted ones reach the unhandled handler.
            Configure(RobotState.FIRMWARE_UPDATE_CONNECTION_FAILED)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntry(RobotManager.Instance.RobotConnectionFailedFirmwareUpdate)
                .Permit(RobotTrigger.ON_UPDATE_FAILED, RobotState.DISCONNECTED)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_QUERIED)
                .Ignore(RobotTrigger.ON_DISCONNECTED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Ignore(RobotTrigger.DID_STOP_PROGRAM);
            
            // The entering trigger picks the report: ON_NO_UPDATE runs FirmwareUpToDate and
            // ON_FIRMWARE_VERSION_TOO_LOW runs FirmwareVersionTooLow, then the timer starts.
            // Example: CONNECTING fires TOO_LOW, so QUERYING runs FirmwareVersionTooLow and starts
            // the timer; a second TOO_LOW cancels it and goes to DISCONNECTED. ON_QUERIED moves
            // into READY under INITIALIZED.
            Configure(RobotState.QUERYING)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .OnEntryFrom(RobotTrigger.ON_NO_UPDATE, RobotManager.Instance.FirmwareUpToDate)
                .OnEntryFrom(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW, RobotManager.Instance.FirmwareVersionTooLow)
                .OnEntry(RobotManager.Instance.StartInitializationTimer)
                .OnExit(RobotManager.Instance.CancelInitializationTimer)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Permit(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW, RobotState.DISCONNECTED)
                .Permit(RobotTrigger.ON_QUERIED, RobotState.READY);

            // Permits no trigger itself, so after RobotUnsupported runs the state changes only on
            // ON_DISCONNECTED through the superstate.
            Configure(RobotState.NOT_SUPPORTED)
                .SubstateOf(RobotState.NOT_INITIALIZED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .OnEntry(RobotManager.Instance.RobotUnsupported);

            // RobotInitialized runs only on entry through ON_QUERIED, so returning from
            // PROGRAM_STOPPING through DID_STOP_PROGRAM does not repeat it;
            // ON_FORCE_FIRMWARE_UPDATE leads back under NOT_INITIALIZED.
            Configure(RobotState.READY)
                .SubstateOf(RobotState.INITIALIZED)
                .OnEntryFrom(RobotTrigger.ON_QUERIED, RobotManager.Instance.RobotInitialized)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_UPDATE_FOUND)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_UPDATE_FAILED)
                .Ignore(RobotTrigger.DID_STOP_PROGRAM)
                .Ignore(RobotTrigger.ON_START_PROGRAM_SUCCESS)
                .Ignore(RobotTrigger.ON_START_PROGRAM_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED)
                .Ignore(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
                .Ignore(RobotTrigger.DO_STOP_PROGRAM)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_TOY_SELECTED)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Permit(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE, RobotState.FORCE_UPDATING_FIRMWARE)
                .Permit(RobotTrigger.ON_START_PROGRAM, RobotState.PROGRAM_STARTING);

            // OnProgramStarting receives the string from StartProgramTrigger; a repeated
            // ON_START_PROGRAM is ignored, and both a stop request and a start failure go to
            // PROGRAM_STOPPING.
            Configure(RobotState.PROGRAM_STARTING)
                .SubstateOf(RobotState.INITIALIZED)
                .OnEntryFrom(StartProgramTrigger, RobotManager.Instance.OnProgramStarting)
                .Permit(RobotTrigger.DO_STOP_PROGRAM, RobotState.PROGRAM_STOPPING)
                .Permit(RobotTrigger.ON_START_PROGRAM_FAILED, RobotState.PROGRAM_STOPPING)
                .Permit(RobotTrigger.ON_START_PROGRAM_SUCCESS, RobotState.PROGRAM_EXECUTING)
                .Ignore(RobotTrigger.ON_START_PROGRAM)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.DID_STOP_PROGRAM)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE);

            // StartProgramSuccess runs on entry through ON_START_PROGRAM_SUCCESS, the only trigger
            // leading here. On any exit, ON_DISCONNECTED included, ResetPreviousDataPoint runs
            // before StopCapturingSensorData, in registration order.
            Configure(RobotState.PROGRAM_EXECUTING)
                .SubstateOf(RobotState.INITIALIZED)
                .Permit(RobotTrigger.ON_PROGRAM_ERROR, RobotState.PROGRAM_STOPPING)
                .Permit(RobotTrigger.DO_STOP_PROGRAM, RobotState.PROGRAM_STOPPING)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_START_PROGRAM_SUCCESS)
                .Ignore(RobotTrigger.ON_START_PROGRAM_FAILED)
                .Ignore(RobotTrigger.DID_STOP_PROGRAM)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .OnEntryFrom(RobotTrigger.ON_START_PROGRAM_SUCCESS, RobotManager.Instance.StartProgramSuccess)
                .OnExit(RobotManager.Instance.ResetPreviousDataPoint)
                .OnExit(RobotManager.Instance.StopCapturingSensorData);

            // Entry runs OnProgramStopping, then StopPlayingSound, then StartProgramFailed with
            // its two ints and string only when entered through StartProgramFailedTrigger.
            // DidStopProgram runs on exit, whether to READY on DID_STOP_PROGRAM or to DISCONNECTED
            // on ON_DISCONNECTED; repeated stop or error reports are ignored.
            Configure(RobotState.PROGRAM_STOPPING)
                .SubstateOf(RobotState.INITIALIZED)
                .Ignore(RobotTrigger.ON_NO_UPDATE)
                .Ignore(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW)
                .Ignore(RobotTrigger.ON_START_PROGRAM_SUCCESS)
                .Ignore(RobotTrigger.DO_STOP_PROGRAM)
                .Ignore(RobotTrigger.ON_PROGRAM_ERROR)
                .Ignore(RobotTrigger.ON_START_PROGRAM_FAILED)
                .Ignore(RobotTrigger.ON_START_SCANNING)
                .Ignore(RobotTrigger.ON_CONNECTING_TIMEOUT)
                .Ignore(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE)
                .Permit(RobotTrigger.DID_STOP_PROGRAM, RobotState.READY)
                .OnEntry(RobotManager.Instance.OnProgramStopping)
                .OnEntry(RobotManager.Instance.StopPlayingSound)
                .OnEntryFrom(StartProgramFailedTrigger, RobotManager.Instance.StartProgramFailed)
                .OnExit(RobotManager.Instance.DidStopProgram);
        }
        #endregion

        /// <summary>
        /// The answer holds for the state at that instant; the lock is released on return, so
        /// another thread may fire before a following FireTriggerThreadSafe call.
        /// </summary>
        public bool CanFireThreadSafe(RobotTrigger trigger)
        {
            var returnValue = false;
            lock (_robotStateMachineTransitionLock)
            {
                returnValue = CanFire(trigger);
            }

            return returnValue;
        }

        public void FireTriggerThreadSafe(RobotTrigger trigger)
        {
            lock (_robotStateMachineTransitionLock)
            {
                // Fire runs the exit, entry and transitioned actions while the lock is held, so
                // other threads using these wrappers wait for them; a C# lock is reentrant on its
                // own thread, so an action that fires again from the same thread is not blocked by
                // it.
                Fire(trigger);
            }
        }

        /// <summary>
        /// Used with the string-carrying trigger objects such as RobotSelectedTrigger and
        /// StartProgramTrigger.
        /// </summary>
        public void FireTriggerThreadSafe(TriggerWithParameters<string> trigger, string parameter)
        {
            lock (_robotStateMachineTransitionLock)
            {
                Fire(trigger, parameter);
            }
        }

        /// <summary>
        /// Matches RobotReadyTrigger, whose toy and bool reach RobotFound on entry to VALIDATING.
        /// </summary>
        public void FireTriggerThreadSafe(TriggerWithParameters<SytavanEduToy, bool> trigger, SytavanEduToy parameter1,
            bool parameter2)
        {
            lock (_robotStateMachineTransitionLock)
            {
                Fire(trigger, parameter1, parameter2);
            }
        }

        /// <summary>
        /// Matches StartProgramFailedTrigger, whose three values reach StartProgramFailed on entry
        /// to PROGRAM_STOPPING.
        /// </summary>
        public void FireTriggerThreadSafe(TriggerWithParameters<int, int, string> trigger, int parameter1, int parameter2,
            string parameter3)
        {
            lock (_robotStateMachineTransitionLock)
            {
                Fire(trigger, parameter1, parameter2, parameter3);
            }
        }

        /// <summary>
        /// T is inferred from the trigger: StartFirmwareUpdateTrigger with a
        /// List&lt;FirmwareAsset&gt; gives T = FirmwareAsset.
        /// </summary>
        public void FireTriggerThreadSafe<T>(TriggerWithParameters<List<T>> trigger, List<T> parameter)
        {
            lock (_robotStateMachineTransitionLock)
            {
                Fire(trigger, parameter);
            }
        }
    }
}
