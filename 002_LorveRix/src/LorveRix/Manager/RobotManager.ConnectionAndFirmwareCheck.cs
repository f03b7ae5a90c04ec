/*
 * Runs a robot's connect, validate and firmware-check sequence, and also reads the display-asset
 * manifests used for drive mode. Most public methods here set a connection status, fire triggers
 * on _robotStateMachine or _robotDisplayStateMachine, or react to a transition. Three
 * System.Timers timers (connection, firmware validation, initialization) share one pattern:
 * starting one cancels the previous one, and each handler cancels its own timer before acting, so
 * a stalled step ends in a fallback trigger. The firmware check compares the held assets with the
 * manifest and fires one of three triggers. The manifest methods re-read JSON files under
 * Assets/Display on every call and filter or merge them into lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;
using Newtonsoft.Json;
using LorveRix.EduAnalytics;
using LorveRix.Robot;
using LorveRix.StateMachine;
using Sytavan.Edu.Models;
using Sytavan.Edu.Helper;
using Sytavan.SDK.Robot;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using LorveRix.Display;
using LorveRix.JavaScriptController;
using RobotConnectionStatus = Sytavan.Edu.Models.RobotConnectionStatus;
using RobotFirmwareUpdateState = Sytavan.Edu.Models.RobotFirmwareUpdateState;
using RobotFirmwareUpdateStatus = Sytavan.Edu.Models.RobotFirmwareUpdateStatus;

namespace LorveRix.Manager
{
    public partial class RobotManager
    {
        /// <summary>
        /// Read-only view of a flag that is assigned outside this file; nothing here changes it.
        /// </summary>
        public bool HasOptionalFirmwareUpdate => _hasOptionalFirmwareUpdate;

        /// <summary>
        /// async void, so callers cannot await or observe failures, and every error is handled
        /// here. The ToyBox is initialized lazily on the first scan. A COMException with
        /// BleNotReadyErrorCode fires BLE_DEVICE_NOT_READY. Any other COMException is caught by the
        /// first catch, so it is neither logged nor turned into a trigger.
        /// </summary>
        public async void StartScanning()
        {
            try
            {
                if (!_isToyBoxInitialized)
                {
                    await RunInitialize();
                }

                ToyBox.Instance.LookForToys(_toyFilter, 0f);
            }
            catch (COMException e)
            {
                if (e.ErrorCode == BleNotReadyErrorCode)
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.BLE_DEVICE_NOT_READY);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "RobotManager Error StartScanning");
            }
        }

        /// <summary>
        /// Also initializes the ToyBox lazily. Unlike StartScanning it has no catch, and as async
        /// void its caller cannot see a failure.
        /// </summary>
        public async void StopScanning()
        {
            if (!_isToyBoxInitialized)
            {
                await RunInitialize();
            }

            ToyBox.Instance.StopLookingForToys();
        }

        /// <summary>
        /// Logs, publishes BLE_NOT_READY and fires ON_STOP_SCANNING, so the state machine leaves
        /// scanning even though no adapter is usable.
        /// </summary>
        public void BleNotReady()
        {
            try
            {
                Logger.Instance.Error("Bluetooth not ready and/or not enabled", false);
                SetRobotConnectionStatus(RobotConnectionStatus.BLE_NOT_READY);
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_STOP_SCANNING);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "RobotManager Error BleNotReady");
            }
        }

        /// <summary>
        /// Stores the name that ConnectionFailed and the retry analytics report, then publishes
        /// CONNECTING before the SDK call starts. Any exception, including one from ReadyToyAsync,
        /// is logged and turned into ON_CONNECT_FAILED.
        /// </summary>
        public async void ConnectToToy(string toyName)
        {
            try
            {
                _lastRobotName = toyName;
                // start the connecting phenomenon

                SetRobotConnectionStatus(RobotConnectionStatus.CONNECTING);

                // Set before the await, so a connection-timer timeout during ReadyToyAsync sees it
                // and stops scanning once.
                _isScanning = true;
                await ToyBox.Instance.ReadyToyAsync(_selectedToy.ToyName);

                // Tracked only after ReadyToyAsync completes without throwing.
                AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "connect robot tapped" });
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "RobotManagerConnection.ConnectToToy Exception");
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
            }
        }

        public void RobotDisconnected()
        {
            Logger.Instance.Debug("RobotManagerConnection.RobotDisconnected");
            // not connected so doesn't need to stop connecting 
            if (_isRunningProgram)
            {
                //Just fire and forget as the app/user doesn't need to know about this change
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.DID_STOP_PROGRAM);
            }

            // Yellow (connecting icon) is broken for some reason, so publishing the
            // red icon here too for robot disconnect
            SetRobotConnectionStatus(RobotConnectionStatus.DISCONNECTED);
            // Firmware-control listeners come off before the toy is shut down. _activeToy is then
            // nulled, so every later null-conditional call on it does nothing until RobotFound
            // sets a new toy.
            RemoveFirmwareUpdateControlListeners();

            _activeToy?.ShutDown();
            _activeToy = null;

            // The battery ping stays off until RobotInitialized turns it back on.
            _robotBatteryPing.Enabled = false;

            // The display machine is fired only when its current state permits RobotDisconnected.
            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.RobotDisconnected))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.RobotDisconnected);
            }

            // clear out the analytics toy type once it is disconnected
            AnalyticsService.Instance.SetRobotType(null);
        }

        /// <summary>
        /// Reports which robot failed and then re-fires the matching failure trigger. The name
        /// prefers _lastRobotName, then _activeToy.Name, then "unknown". For example, an empty
        /// _lastRobotName and a null _activeToy give "unknown". The "robot" property is the
        /// recognised type name, or the raw name when GetRobotTypeFromDeviceName returns null.
        /// </summary>
        public void ConnectionFailed(Stateless.StateMachine<RobotState, RobotTrigger>.Transition t)
        {
            var toy = string.IsNullOrEmpty(_lastRobotName) ? _activeToy?.Name ?? "unknown" : _lastRobotName;
            AnalyticsService.Instance.Track(new AnalyticsEvent
            {
                EventName = "connect robot failed",
                Properties = new Dictionary<string, string>
                {
                    {"robot", RobotType.GetRobotTypeFromDeviceName(toy)?.TypeName ?? toy}
                }
            });

            // An in-charger failure keeps its own trigger so the status can become
            // FAILED_IN_CHARGER and not the generic FAILED.
            if (t.Trigger == RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER)
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER);
            }
            else
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
            }
        }

        public void RobotConnectFailed()
        {
            Logger.Instance.Debug("RobotManagerConnection.RobotConnectFailed");
            SetRobotConnectionStatus(RobotConnectionStatus.FAILED);
        }
        
        public void RobotConnectFailedInCharger()
        {
            Logger.Instance.Debug("RobotManagerConnection.RobotConnectFailedInCharger");
            SetRobotConnectionStatus(RobotConnectionStatus.FAILED_IN_CHARGER);
        }

        /// <summary>
        /// Cancels any running connection timer first, so two Elapsed handlers never overlap.
        /// </summary>
        public void StartConnectionTimer()
        {
            Logger.Instance.Debug("RobotManagerConnection.StartConnectionTimer");
            CancelConnectionTimer();

            // The interval is in milliseconds, so RobotConnectionTimeout is a 20 s window. Any
            // previous timer is cancelled first so only one Elapsed handler is ever live.
            _connectionTimer = new Timer
            {
                Interval = RobotConnectionTimeout
            };
            _connectionTimer.Elapsed += ConnectionTimerElapsed;
            _connectionTimer.Start();
        }

        /// <summary>
        /// Does nothing when no timer exists. Stopping, unhooking and nulling the timer keeps a
        /// late Elapsed from running twice and lets StartConnectionTimer tell whether one is live.
        /// </summary>
        public void CancelConnectionTimer()
        {
            if (_connectionTimer != null)
            {
                Logger.Instance.Debug("RobotManagerConnection.CancelConnectionTimer");

                _connectionTimer.Stop();
                _connectionTimer.Elapsed -= ConnectionTimerElapsed;
                _connectionTimer = null;
            }
        }

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, which is why only the thread-safe
        /// trigger methods are used. The timer auto-resets, so cancelling it first turns each start
        /// into a single timeout.
        /// </summary>
        private async void ConnectionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            CancelConnectionTimer();

            // Clears the flag so StopScanning runs once per connect. StopScanning is async void
            // and is not awaited.
            if (_isScanning)
            {
                _isScanning = false;
                StopScanning();
            }

            // A timeout outside RECONNECTING, CONNECTING and UPDATING_FIRMWARE is a hard failure
            // with no retry: the toy is put away and ON_CONNECT_FAILED fires.
            if (!(_robotStateMachine.IsInState(RobotState.RECONNECTING) ||
                  _robotStateMachine.IsInState(RobotState.CONNECTING) ||
                  _robotStateMachine.IsInState(RobotState.UPDATING_FIRMWARE)))
            {
                Logger.Instance.Error("RobotManagerConnection.ConnectionTimerElapsed - Not in a valid state, failing connection State: " +
                        _robotStateMachine.State + " Toy: " + _selectedToy?.ToyName);
                await ToyBox.Instance.PutAwayToyAsync(_activeToy?.GetSdkToy());
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
            }
            else
            {
                // ReadyToy, ReconnectToy and ScanForToys reset this count to 0, and each retry keeps
                // it. With _maxConnectionAttempts at 3, the timeouts at 20 s and 40 s retry, and the
                // third, at 60 s, gives up.
                _numConnectionAttempts++;
                // The analytics count is the value after the increment, so the first retry reports
                // "1" and the second reports "2".
                if (_numConnectionAttempts < _maxConnectionAttempts)
                {
                    Logger.Instance.Debug("RobotManagerConnection.ConnectionTimerElapsed - Attempts: " + _numConnectionAttempts + " State: " +
                            _robotStateMachine.State + " Toy: " + _selectedToy?.ToyName);

                    var toy = string.IsNullOrEmpty(_lastRobotName) ? _activeToy?.Name ?? "unknown" : _lastRobotName;
                    AnalyticsService.Instance.Track(new AnalyticsEvent
                    {
                        EventName = "connect robot retry",
                        Properties = new Dictionary<string, string>
                        {
                            {"robot connection count", _numConnectionAttempts.ToString()},
                            {"robot", RobotType.GetRobotTypeFromDeviceName(toy)?.TypeName ?? toy}
                        }
                    });

                    // ON_CONNECTING_TIMEOUT asks the state machine to attempt the connection
                    // again. The attempt count is kept.
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECTING_TIMEOUT);
                }
                else
                {
                    Logger.Instance.Debug(
                            "RobotManagerConnection.ConnectionTimerElapsed - No more attempts left Attempts: " + _numConnectionAttempts + " State: "+
                            _robotStateMachine.State + " Toy: " + _selectedToy?.ToyName);

                    await ToyBox.Instance.PutAwayToyAsync(_activeToy?.GetSdkToy());
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
                }
            }
        }

        /// <summary>
        /// Same cancel-then-create pattern, with the interval set by RobotVerificationTimeout. This
        /// timer is the fallback for a toy that never answers the version queries in RobotFound.
        /// </summary>
        public void StartFirmwareVersionCheckTimer()
        {
            CancelFirmwareVersionCheckTimer();

            _validateFirmwareTimer =  new Timer
            {
                Interval = RobotVerificationTimeout
            };
            _validateFirmwareTimer.Elapsed += ValidateFirmwareTimerElapsed;
            _validateFirmwareTimer.Start();
        }

        /// <summary>
        /// Fires ON_VALIDATED only while the current state permits it. If the query chain in
        /// RobotFound has already validated and the state has moved on, the check fails and nothing
        /// happens.
        /// </summary>
        private void ValidateFirmwareTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Instance.Debug("RobotManagerConnection.ValidateFirmwareTimerElapsed - " + _robotStateMachine.State);
            CancelFirmwareVersionCheckTimer();
            if (_robotStateMachine.CanFireThreadSafe(RobotTrigger.ON_VALIDATED))
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
            }
        }

        public void CancelFirmwareVersionCheckTimer()
        {
            if (_validateFirmwareTimer != null)
            {
                _validateFirmwareTimer.Stop();
                _validateFirmwareTimer.Elapsed -= ValidateFirmwareTimerElapsed;
                _validateFirmwareTimer = null;
            }
        }

        /// <summary>
        /// The toy is stored before the first await, so other methods see it at once.
        /// wasUpdatingFirmware marks a reconnection after a flash, and the COMPLETED status is
        /// raised before any query is sent.
        /// </summary>
        public async void RobotFound(SytavanEduToy toy, bool wasUpdatingFirmware)
        {
            _activeToy = toy;

            if (wasUpdatingFirmware)
            {
                FirmwareUpdateStatus?.Invoke(this, new RobotFirmwareUpdateStatus { State = RobotFirmwareUpdateState.COMPLETED });
            }

            // Awaited, so warning notifications are enabled before the version queries are sent.
            await _activeToy.EnableWarningNotificationsAsync(true, null);

            // ON_VALIDATED fires only after both the pending-update flags and the main app version
            // have answered: each answer's handler asks for the next, and the callbacks below run
            // only for a toy that lacks the command. If either never answers, the validate or
            // initialization timer fires the fallback.
            _activeToy?.GetPendingUpdateFlags(() =>
            {
                _activeToy?.GetMainAppVersion(() =>
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
                });
            });
        }

        /// <summary>
        /// A false result from DoReconnectToy fails the connection at once and does not wait for
        /// the timer.
        /// </summary>
        public void ReconnectToToy()
        {
            if (!DoReconnectToy())
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
            }
        }

        /// <summary>
        /// Empty body: calling this has no effect.
        /// </summary>
        public void RobotUnsupported()
        {
        }

        /// <summary>
        /// The timeout is fixed at 20000 ms (20 s) and does not come from a constant. The handler
        /// uses the current state to choose the trigger that moves the machine out of the stalled
        /// step.
        /// </summary>
        public void StartInitializationTimer()
        {
            CancelInitializationTimer();

            _initializationFirmwareTimer =  new Timer
            {
                Interval = 20000
            };
            _initializationFirmwareTimer.Elapsed += InitializeFirmwareTimerElapsed;
            _initializationFirmwareTimer.Start();
        }

        private void InitializeFirmwareTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Instance.Debug("InitializeFirmwareTimerElapsed - " + _robotStateMachine.State);

            CancelInitializationTimer();

            // VALIDATING maps to ON_VALIDATED, FIRMWARE_UPDATE_CHECK to ON_NO_UPDATE and QUERYING
            // to ON_QUERIED. These fires are not guarded by CanFire, unlike the validate timer.
            switch (_robotStateMachine.State)
            {
                case RobotState.VALIDATING:
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
                    break;
                }
                case RobotState.FIRMWARE_UPDATE_CHECK:
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_NO_UPDATE);
                    break;
                }
                case RobotState.QUERYING:
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_QUERIED);
                    break;
                }
                default:
                {
                    Logger.Instance.Debug("InitializeFirmwareTimerElapsed failure: InState: " + _robotStateMachine.State);

                    // not sure what state we are in - just move to a state that can recover if user attempts to interact with the robot
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_QUERIED);
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing when no timer exists. Otherwise it stops, unhooks and nulls the timer, as
        /// the other cancel methods do.
        /// </summary>
        public void CancelInitializationTimer()
        {
            if (_initializationFirmwareTimer != null)
            {
                _initializationFirmwareTimer.Stop();
                _initializationFirmwareTimer.Elapsed -= InitializeFirmwareTimerElapsed;
                _initializationFirmwareTimer = null;
            }
        }

        /// <summary>
        /// The first call dereferences _activeToy without ?., so this needs a connected toy. Board
        /// revision and manufacturing date are only requested here. Battery ping, analytics, the
        /// CONNECTED status and the display trigger follow, in that order.
        /// </summary>
        public void RobotInitialized()
        {
            _activeToy.GetSdkToy().Init();
            _activeToy?.GetBoardRevision();
            _activeToy?.GetManufacturingDate();

            _robotBatteryPing.Enabled = true;

            // updated analytics after we are connected to the robot
            AnalyticsService.Instance.SetRobotType(_activeToy?.GetRobotTypeName());
            AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "connect robot succeeded" });

            SetRobotConnectionStatus(RobotConnectionStatus.CONNECTED);

            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.RobotConnected))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.RobotConnected);
            }
        }

        /// <summary>
        /// A new bridge replaces the field each time. DestroyJavaScriptController unhooks the same
        /// two handlers before dropping it.
        /// </summary>
        public void InitializeJavaScriptController(string javascriptProgram)
        {
            _javaScriptRuntimeBridge = new JavaScriptRuntimeBridge(javascriptProgram);
            _javaScriptRuntimeBridge.SaveMatrixAnimationsHandler += JavaScriptRuntimeBridge_SaveMatrixAnimationsHandler;
            _javaScriptRuntimeBridge.JavaScriptErrorEventHandler += JavaScriptRuntimeBridge_JavaScriptErrorEventHandler;
        }

        public void DestroyJavaScriptController()
        {
            if (_javaScriptRuntimeBridge != null)
            {
                _javaScriptRuntimeBridge.SaveMatrixAnimationsHandler -= JavaScriptRuntimeBridge_SaveMatrixAnimationsHandler;
                _javaScriptRuntimeBridge.JavaScriptErrorEventHandler -= JavaScriptRuntimeBridge_JavaScriptErrorEventHandler;
            }

            _javaScriptRuntimeBridge = null;
        }

        /// <summary>
        /// Order matters: sensors and collision notifications are on and the bridge exists before
        /// the start trigger fires. The trigger carries the program text as its parameter.
        /// </summary>
        public void OnProgramStarting(string javascriptProgram)
        {
            ResetPreviousDataPoint();
            StartCapturingSensorData();
            EnableSensitivityBasedCollisionDetectionNotify(true);
            InitializeJavaScriptController(javascriptProgram);

            _robotStateMachine.FireTriggerThreadSafe(RobotStateMachine.StartProgramSuccessTrigger, javascriptProgram);
        }

        /// <summary>
        /// StopRobot(false) runs on every call. The stop trigger and the display StopProgram are
        /// sent only while _isRunningProgram is true.
        /// </summary>
        public void OnProgramStopping()
        {
            // A stopped, failed or erring program leaves no drive running.
            StopRobot(false);

            if (_isRunningProgram)
            {
                _robotStateMachine.FireTriggerThreadSafe( RobotTrigger.DID_STOP_PROGRAM);

                if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.StopProgram))
                {
                    _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.StopProgram);
                }
            }
        }

        public void StopPlayingSound()
        {
            SoundManager.Instance.StopSound();
        }

        /// <summary>
        /// The three arguments are ignored. The call only clears the running flag and raises
        /// ProgramRunningStatus with false.
        /// </summary>
        public void StartProgramFailed(int arg1, int arg2, string arg3)
        {
            Logger.Instance.Debug("RobotStateMachine.StartProgramFailed");

            StartStopProgram(false);
        }

        /// <summary>
        /// The display switches to RunProgram when allowed, and then the running flag is set and
        /// announced.
        /// </summary>
        public void StartProgramSuccess()
        {
            Logger.Instance.Debug("RobotState.StartProgramSuccess");

            if (_robotDisplayStateMachine.CanFireThreadSafe(RobotDisplayTrigger.RunProgram))
            {
                _robotDisplayStateMachine.FireTriggerThreadSafe(RobotDisplayTrigger.RunProgram);
            }

            StartStopProgram(true);
        }

        /// <summary>
        /// Only logs: there is no stored data point here to reset.
        /// </summary>
        public void ResetPreviousDataPoint()
        {
            Logger.Instance.Debug("RobotStateMachine.resetPreviousDataPoint");
        }

        public void StartCapturingSensorData()
        {
            Logger.Instance.Debug("StartCapturingSensorData");
            _activeToy?.EnableSensors();
        }

        public void StopCapturingSensorData()
        {
            Logger.Instance.Debug("StopCapturingSensorData");
            _activeToy?.DisableSensors();
        }

        public void DidStopProgram()
        {
            Logger.Instance.Debug("RobotStateMachine.didStopProgram");

            StartStopProgram(false);
        }

        /// <summary>
        /// The only place in this file where _isRunningProgram changes. Subscribers receive the new
        /// value. RobotDisconnected and OnProgramStopping read this flag to decide whether to send
        /// DID_STOP_PROGRAM.
        /// </summary>
        private void StartStopProgram(bool isRunning)
        {
            _isRunningProgram = isRunning;
            ProgramRunningStatus?.Invoke(this, _isRunningProgram);
        }

        /// <summary>
        /// Returns the SDK toy's Identifier, or null when no toy is active.
        /// </summary>
        public string GetMacAddress()
        {
            return _activeToy?.GetSdkToy()?.Identifier;
        }

        #region firmware updates

        public event EventHandler<RobotFirmwareUpdateStatus> FirmwareUpdateStatus;
        public event EventHandler<float> FirmwareUpdateProgress;

        /// <summary>
        /// This clears every firmware asset, the update control and the board details so the next
        /// check starts from nothing.
        /// </summary>
        private void ResetFirmwareVersion()
        {
            // _hasOptionalFirmwareUpdate is not among the values cleared here.
            _firmwareUpdateControl = null;
            _stFirmwareImage = null;
            _stFirmwareMetadata = null;
            _nordicFirmwareImage = null;
            _nordicFirmwareDat = null;
            _nordicFirmwareMetadata = null;
            _v1FirmwareImage = null;
            _boltplusImage = null;
            _boltplusCRC = null;
            _boltplusManifest = null;
            _boardRevision = null;
            _manufacturingDate = null;
        }

        /// <summary>
        /// Adds a version only for each asset that is loaded, in a fixed order: ST image, ST
        /// metadata, Nordic image, dat, metadata, v1, bolt-plus image. The bolt-plus CRC and
        /// manifest are never listed. After ResetFirmwareVersion the list is empty.
        /// </summary>
        public List<FirmwareVersion> GetRobotFirmwareVersions()
        {
            var toRet = new List<FirmwareVersion>();
            
            if (_stFirmwareImage != null) toRet.Add(_stFirmwareImage.GetFirmwareVersion());
            if (_stFirmwareMetadata != null) toRet.Add(_stFirmwareMetadata.GetFirmwareVersion());

            if (_nordicFirmwareImage != null) toRet.Add(_nordicFirmwareImage.GetFirmwareVersion());
            if (_nordicFirmwareDat != null) toRet.Add(_nordicFirmwareDat.GetFirmwareVersion());
            if (_nordicFirmwareMetadata != null) toRet.Add(_nordicFirmwareMetadata.GetFirmwareVersion());

            if (_v1FirmwareImage != null) toRet.Add(_v1FirmwareImage.GetFirmwareVersion());
            if (_boltplusImage != null) toRet.Add(_boltplusImage.GetFirmwareVersion());
            
            return toRet;
        }

        public bool IsUpdatingFirmware()
        {
            return _robotStateMachine.IsInState(RobotState.UPDATING_FIRMWARE);
        }

        public bool IsFirmwareUpdateComplete()
        {
            return _robotStateMachine.IsInState(RobotState.UPDATED_FIRMWARE);
        }

        /// <summary>
        /// A bolt-plus toy already in FIRMWARE_UPDATE_CHECK runs the forced check directly; in any
        /// other state it fires ON_FORCE_FIRMWARE_UPDATE. Any other non-null toy is routed to
        /// ON_FIRMWARE_VERSION_TOO_LOW. With no toy, nothing happens.
        /// </summary>
        public void FireForceUpdateFirmware()
        {
            if (_activeToy is SytavanEduBoltPlus)
            {
                if (_robotStateMachine.IsInState(RobotState.FIRMWARE_UPDATE_CHECK))
                    ForceUpdateFirmware();
                else
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_FORCE_FIRMWARE_UPDATE);
            }
            else if (_activeToy != null)
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW);
            }
        }

        public async void FirmwareUpdateCheck()
        {
            await DoFirmwareUpdateCheck();
        }

        /// <summary>
        /// force is passed to the asset comparison. There are three outcomes: the update starts,
        /// nothing is needed, or the firmware is below the minimum with no update to offer.
        /// </summary>
        private async Task DoFirmwareUpdateCheck(bool force = false)
        {
            if (_activeToy == null)
            {
                Logger.Instance.Error("In RobotManagerFirmware with activeToy = null");
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
                return;
            }

            // Check the main firmware
            FirmwareManifest manifest = GetFirmwareManifest();
            List<FirmwareAsset> assetsToUpdate = await GetFirmwareAssetsNeedingUpdate(_stFirmwareImage, _stFirmwareMetadata,
                _nordicFirmwareImage, _nordicFirmwareDat, _nordicFirmwareMetadata, 
                _v1FirmwareImage, 
                _boltplusImage, _boltplusCRC, _boltplusManifest, manifest, force);

            // False both when the list is empty and when it is null. In either case the
            // minimum-version check decides between ON_NO_UPDATE and ON_FIRMWARE_VERSION_TOO_LOW.
            if (assetsToUpdate?.Count > 0)
            {
                // New firmware available - update firmware
                CopyLocalFirmwareAssetsToTemp();
                // Local assets are copied to temp and the update control is prepared before the
                // trigger fires, and the asset list travels with the trigger as its parameter.
                SetFirmwareUpdates(assetsToUpdate);

                _robotStateMachine.FireTriggerThreadSafe(RobotStateMachine.StartFirmwareUpdateTrigger, assetsToUpdate);

                AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "firmware update checked", Properties = FirmwareAnalyticsProperties("yes", assetsToUpdate)});
            }
            else if (FirmwareMeetsMinimum(manifest))
            {
                // No update - move on to search
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_NO_UPDATE);

                AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "firmware update checked", Properties = FirmwareAnalyticsProperties("no", assetsToUpdate)});
            }
            else
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW);

                AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "firmware critical update offline" });
            }
        }

        /// <summary>
        /// Clears the error flags from any earlier attempt. A non-empty list requires
        /// _firmwareUpdateControl to have been prepared. Listeners are attached before Start so
        /// that events raised from Start are handled. An empty list counts as an immediate success.
        /// </summary>
        public void UpdateFirmware(List<FirmwareAsset> assetsNeedingUpdate)
        {
            if (_activeToy == null)
            {
                return;
            }

            _updateErrorNotified = false;
            _isToyCorrupt = false;

            if (assetsNeedingUpdate.Count > 0)
            {
                AddFirmwareUpdateControlListeners();
                _firmwareUpdateControl.Start();
                FirmwareUpdateStatus?.Invoke(this, new RobotFirmwareUpdateStatus { State = RobotFirmwareUpdateState.ACTIVE });

                AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "firmware update started", Properties = FirmwareAnalyticsProperties("yes", assetsNeedingUpdate) });
            }
            else
            {
                FirmwareUpdateSuccess();
            }
        }

        /// <summary>
        /// Same as FirmwareUpdateCheck, but with force set to true.
        /// </summary>
        public async void ForceUpdateFirmware()
        {
            await DoFirmwareUpdateCheck(true);
        }

        #endregion firmware updates

        #region robot images

        /// <summary>
        /// Re-reads and deserializes the file on every call, and marks every entry as not animated.
        /// </summary>
        public List<DisplayManifest> GetRobotImageManifest()
        {
            return GetRobotManifest(AppContext.BaseDirectory + "/Assets/Display/images_manifest.json", false);
        }

        /// <summary>
        /// Re-reads the animation file on every call and marks every entry as animated.
        /// </summary>
        public List<DisplayManifest> GetRobotAnimationManifest()
        {
            return GetRobotManifest(AppContext.BaseDirectory + "/Assets/Display/animation_manifest.json", true);
        }

        /// <summary>
        /// When an animation and an image share fwid, the animation is returned. The result is null
        /// when neither matches, and this can read both files.
        /// </summary>
        public DisplayManifest GetDisplayManifest(uint fwid)
        {
            // Search animations first
            var renderable = GetRobotAnimationManifest().FirstOrDefault(it => it.FirmwareId == fwid);

            // If nothing is found, search for images. Otherwise, return animation
            if (renderable == null)
            {
                renderable = GetRobotImageManifest().FirstOrDefault(it => it.FirmwareId == fwid);
            }

            return renderable;
        }

        public List<DisplayCategoryManifest> GetDriveDisplayCategoryManifest()
        {
            // Every category from the file except the one with Id "life-cycle".
            var categoryManifest =
                    GetImageDisplayCategoryManifest(AppContext.BaseDirectory + "/Assets/Display/image_categories_manifest.json")
                    // Life cycle display category is not a part of free drive, so filter it out
                    .Where(s => s.Id != "life-cycle");

            return categoryManifest.ToList();
        }
        
        /// <summary>
        /// Returns animations in the drive category
        /// </summary>
        /// <returns></returns>
        public List<DisplayManifest> GetDriveAnimationManifest()
        {
            // Only entries with FreeDrive set are kept, so these lists are subsets of the full
            // manifests.
            return GetRobotAnimationManifest().Where(m => m.FreeDrive).ToList();
        }
        
        /// <summary>
        /// Returns non-animated images in the drive category
        /// </summary>
        /// <returns></returns>
        public List<DisplayManifest> GetDriveImageManifest()
        {
            return GetRobotImageManifest().Where(m => m.FreeDrive).ToList();
        }

        /// <summary>
        /// Dereferences the lookup result directly, so the default id must exist in one of the
        /// manifests.
        /// </summary>
        public string GetDefaultImageUrl()
        {
            return GetDisplayManifest(RobotDisplayAssets.BOLT_PLUS_DEFAULT_IMAGE).ImagePath;
        }
        
        /// <summary>
        /// The "animations" category is always first and is added even when the list is empty. Each
        /// JSON category keeps only the drive images whose Id matches one of its AssetIds, ignoring
        /// case and following the AssetIds order. For example, AssetIds ["Smile","gone"] with a
        /// drive image "smile" gives one entry. A category with no matches is omitted, and the
        /// Manifests read from the JSON is overwritten.
        /// </summary>
        private List<DisplayCategoryManifest> GetImageDisplayCategoryManifest(string path)
        {
            List<DisplayManifest> animationManifest = GetDriveAnimationManifest();
            List<DisplayManifest> imageManifest = GetDriveImageManifest();

            List<DisplayCategoryManifest> manifests = new List<DisplayCategoryManifest>
            {
                // Animations are not included in the json, so add them as a category here 
                new DisplayCategoryManifest
                {
                    Id = "animations",
                    IconPath = "",
                    Manifests = animationManifest
                },
            };

            var categoryManifests = JsonConvert.DeserializeObject<List<DisplayCategoryManifest>>(File.ReadAllText(path));
            foreach (var s in categoryManifests)
            {
                var imagesForCategory = new List<DisplayManifest>();
                foreach (var imageId in s.AssetIds)
                {
                    var imageForCategory =
                        imageManifest.FirstOrDefault(m => m.Id.Equals(imageId, StringComparison.OrdinalIgnoreCase));
                    if (imageForCategory != null)
                    {
                        imagesForCategory.Add(imageForCategory);
                    }
                }

                if (imagesForCategory.Count > 0)
                {
                    s.Manifests = imagesForCategory;
                    manifests.Add(s);
                }
            }

            return manifests;
        }
        
        /// <summary>
        /// Stamps IsAnimation on every entry, because the flag comes from which file was read and
        /// not from the JSON.
        /// </summary>
        private List<DisplayManifest> GetRobotManifest(string path, bool isAnimation)
        {
            var toReturn = new List<DisplayManifest>();

            var theManifests = JsonConvert.DeserializeObject<List<DisplayManifest>>(File.ReadAllText(path));
            foreach (var imageManifest in theManifests)
            {
                imageManifest.IsAnimation = isAnimation;
                toReturn.Add(imageManifest);
            }

            return toReturn;
        }

        #endregion
    }
}
