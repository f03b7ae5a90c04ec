/*
 * Turns SDK ToyBox events (ready, put away, found, failed, corrupt) and command responses from the
 * active toy into triggers on the robot state machine, and prepares local firmware files for
 * updates. While a connection is in progress, the handlers stop any scan and then advance, retry
 * with ON_CONNECTING_TIMEOUT while _numConnectionAttempts stays under _maxConnectionAttempts, or
 * fail. In VALIDATING, version responses record a FirmwareAsset per chip path at the reported
 * version and then fire ON_VALIDATED. In QUERYING, battery, persistent-option and stats-id
 * responses chain each next query until ON_QUERIED. Firmware files are copied from app assets into
 * a per-toy-type cache folder, and SetFirmwareUpdates points each asset path at a file there; the
 * remaining methods pass program events to the JavaScript canvas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Windows.ApplicationModel;

using Newtonsoft.Json;

using Sytavan.SDK.Robot.Convenience.UWP.Commands;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;

using LorveRix.EduAnalytics;
using LorveRix.Robot;
using LorveRix.StateMachine;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

using LorveRix.JavaScriptController;


using LorveRix.Display;

using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Foundation.Metadata;

using PendingUpdateFlagsResponseArgs = Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware.GetPendingUpdateFlagsResponseEventArgs;

namespace LorveRix.Manager
{
    public partial class RobotManager
    {
        /// <summary>
        /// Fixed choices used below: the toy type that gets the MAC-address form of the update
        /// control, the two statuses passed to HandleConnectionfailure, and the warning state that
        /// makes SetRobotWarning disconnect.
        /// </summary>
        private const ToyTypes TargetedFirmwareUpdateToyType = ToyTypes.Sytavan;
        private const RobotConnectionStatus ConnectionFailedStatus = RobotConnectionStatus.FAILED;
        private const RobotConnectionStatus ConnectionFailedInChargerStatus = RobotConnectionStatus.FAILED_IN_CHARGER;
        private const RobotWarningState DisconnectingWarningState = RobotWarningState.CriticalLowBattery;

        /// <summary>
        /// Replaces _firmwareUpdateControl for the active toy and fills its FWUPaths with a local
        /// file path for each asset in assetsNeedingUpdate. It returns false at the first missing
        /// manifest, manifest entry or filename, leaving any paths already added in place. An empty
        /// list returns true with no paths.
        /// </summary>
        private bool SetFirmwareUpdates(List<FirmwareAsset> assetsNeedingUpdate)
        {
            if (_activeToy == null)
            {
                Logger.Instance.Warning("No active toy available, can't start update.");
                return false;
            }

            // This toy type alone gets an update control built with an extra macAddress argument.
            if (_activeToy.GetSdkToy().ToyType == TargetedFirmwareUpdateToyType)
            {
                string macAddress = "?";
                _firmwareUpdateControl = new FirmwareUpdateControl(_activeToy.GetSdkToy(), macAddress);
            }
            else
            {
                _firmwareUpdateControl = new FirmwareUpdateControl(_activeToy.GetSdkToy());
            }

            // The manifest is read only after the control has been replaced, so a false result
            // here still leaves a new control with an empty FWUPaths.
            FirmwareManifest manifest = GetFirmwareManifest();
            if (manifest == null)
            {
                Logger.Instance.Error($"No manifest for this robot - FWU failed RobotType: {_activeToy.GetSdkToy()?.ToyType}", false);
                return false;
            }

            foreach (FirmwareAsset asset in assetsNeedingUpdate)
            {
                // Manifest entries are matched on Path.Value; if several entries share a path, the
                // first one wins.
                FirmwareAsset pathAsset = manifest.Files.FirstOrDefault(a => a.Path.Value == asset.Path.Value);
                if (pathAsset == null)
                {
                    Logger.Instance.Error($"No path asset in manifest for this robot - FWU failed - robotType: $robotType asset: {asset.Path}", false);
                    return false;
                }

                // Filename is a format template whose {0} takes the asset version, e.g. template
                // "main_{0}.bin" with version "1.2.3" gives "main_1.2.3.bin". A template that uses
                // indexes beyond {0} makes string.Format throw FormatException.
                string fileName = pathAsset.Filename == null ? null : string.Format(pathAsset.Filename, asset.Version);
                if (string.IsNullOrEmpty(fileName))
                {
                    Logger.Instance.Error($"No file information in the manifest - FWU failed - filename empty or null pathAsset: {pathAsset.Path} robotType: {_activeToy.GetSdkToy()?.ToyType}", false);
                    return false;
                }

                Logger.Instance.Debug("FWU file: " + fileName);
                // The file sits in the same per-toy-type folder that CopyLocalFirmwareAssetsToTemp
                // fills. A later asset with an equal Path key overwrites the earlier entry.
                _firmwareUpdateControl.FWUPaths[asset.Path] = ProductLocalPath + "\\" + fileName;
            }

            return true;
        }

        /// <summary>
        /// Copies every file from the app's Assets\Firmware\&lt;toy type&gt; folder into
        /// ProductLocalPath and overwrites existing copies, so the paths built by
        /// SetFirmwareUpdates name real files. It does nothing without an active toy, and
        /// Directory.GetFiles throws if the source folder does not exist.
        /// </summary>
        private void CopyLocalFirmwareAssetsToTemp()
        {
            ToyTypes? toyType = _activeToy?.GetSdkToy()?.ToyType;
            if (!toyType.HasValue)
            {
                return;
            }

            string productPath = ProductLocalPath;
            foreach (string sourceFile in Directory.GetFiles($"{AppDomain.CurrentDomain.BaseDirectory}\\Assets\\Firmware\\{toyType}"))
            {
                string fileName = Path.GetFileName(sourceFile);
                string destinationFile = productPath + "\\" + fileName;
                // The target folder is created inside the loop, so an empty source folder leaves
                // no target folder behind.
                if (!Directory.Exists(productPath))
                {
                    Directory.CreateDirectory(productPath);
                }
                File.Copy(sourceFile, destinationFile, true);
                Logger.Instance.Debug("Copied file: " + sourceFile + " to " + destinationFile);
            }
        }

        /// <summary>
        /// Root of the firmware cache, under the app's local cache folder.
        /// </summary>
        private string FirmwareLocalPath
        {
            get
            {
                return ApplicationData.Current.LocalCacheFolder.Path + "\\Firmware";
            }
        }

        /// <summary>
        /// Per-toy-type subfolder named with the enum name of the toy type, the same name used for
        /// the bundled asset folder. Returns null when there is no active toy or SDK toy.
        /// </summary>
        private string ProductLocalPath
        {
            get
            {
                ToyTypes? toyType = _activeToy?.GetSdkToy()?.ToyType;
                if (!toyType.HasValue)
                {
                    return null;
                }
                return $"{FirmwareLocalPath}\\{toyType}";
            }
        }

        /// <summary>
        /// Clears the corrupt flag and stops scanning. If the state machine accepts ON_TOY_READY,
        /// it fires the ready trigger with the wrapped toy and a flag that is true while a firmware
        /// update runs or has just completed. Otherwise the active toy is put away.
        /// </summary>
        private void ToyReadyHandler(object sender, ToyReadyEventArgs e)
        {
            Logger.Instance.Debug("ToyBoxEvents ToyReadyHandler");
            _isToyCorrupt = false;
            // The scan flag is cleared before StopLookingForToys, so a later event does not stop
            // the scan again; every connection handler here repeats this step.
            if (_isScanning)
            {
                _isScanning = false;
                ToyBox.Instance.StopLookingForToys();
            }

            if (_robotStateMachine.CanFireThreadSafe(RobotTrigger.ON_TOY_READY))
            {
                Logger.Instance.Debug("RobotManagerHandlers.ToyReadyHandler ToyReady ToyName: " + e.Toy.Name);
                _robotStateMachine.FireTriggerThreadSafe(RobotStateMachine.RobotReadyTrigger, ToyExtentions.FromSdkToy(e.Toy), IsUpdatingFirmware() || IsFirmwareUpdateComplete());
                return;
            }

            Logger.Instance.Debug("RobotManagerHandlers.ToyReadyHandler not in ready state, failing ToyName: " + e.Toy.Name);
            ToyBox.Instance.PutAwayToyAsync(_activeToy?.GetSdkToy());
        }

        /// <summary>
        /// A put-away during CONNECTING, RECONNECTING, VALIDATING or UPDATED_FIRMWARE counts as a
        /// failed attempt. For example, with a maximum of 3 the counter goes 0→1 and 1→2 with a
        /// retry each time, and 2→3 fires ON_CONNECT_FAILED. In any other state the put-away is an
        /// ordinary disconnect.
        /// </summary>
        private void ToyPutAwayHandler(object sender, ToyPutAwayEventArgs e)
        {
            Logger.Instance.Debug("ToyBoxEvents ToyPutAwayHandler");
            if (_isScanning)
            {
                _isScanning = false;
                ToyBox.Instance.StopLookingForToys();
            }

            if (_robotStateMachine.IsInState(RobotState.CONNECTING) || _robotStateMachine.IsInState(RobotState.RECONNECTING) || _robotStateMachine.IsInState(RobotState.VALIDATING) || _robotStateMachine.IsInState(RobotState.UPDATED_FIRMWARE))
            {
                // The prefix increment counts this failure before the comparison.
                if (++_numConnectionAttempts < _maxConnectionAttempts)
                {
                    Logger.Instance.Debug("RobotManagerHandlers.ToyPutAwayHandler in the process of connecting/updating firmware, attempt reconnect. ToyName: " + e.Toy.Name);
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECTING_TIMEOUT);
                    return;
                }

                Logger.Instance.Warning("RobotManagerHandlers.ToyPutAwayHandler in the process of connecting/updating firmware ToyName: " + e.Toy.Name);
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
                return;
            }

            Logger.Instance.Debug("RobotManagerHandlers.ToyPutAwayHandler ToyName: " + e.Toy.Name);
            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_DISCONNECTED);
        }

        /// <summary>
        /// Passes each scan hit to ToyFound subscribers as a ScanningRobot with its name and signal
        /// strength.
        /// </summary>
        private void ToyFoundHandler(object sender, ToyFoundEventArgs toyFoundEventArgs)
        {
            Logger.Instance.Debug($"ToyBoxEvents ToyFoundHandler Name: {toyFoundEventArgs.ToyName} | RSSI: {toyFoundEventArgs.Rssi}");
            ToyFound?.Invoke(this, new ScanningRobot { ToyName = toyFoundEventArgs.ToyName, Rssi = toyFoundEventArgs.Rssi });
        }

        /// <summary>
        /// Both failure events share HandleConnectionfailure and differ only in the status they
        /// pass.
        /// </summary>
        private void ToyFailedToConnectHandler(object sender, ToyFailedToConnectEventArgs toyFailedArgs)
        {
            Logger.Instance.Debug("ToyBoxEvents ToyFailedToConnectHandler");
            HandleConnectionfailure(toyFailedArgs, ConnectionFailedStatus);
        }

        private void ToyFailedToConnectInChargerHandler(object sender, ToyFailedToConnectEventArgs toyFailedArgs)
        {
            Logger.Instance.Debug("ToyBoxEvents ToyFailedToConnectInChargerHandler");
            HandleConnectionfailure(toyFailedArgs, ConnectionFailedInChargerStatus);
        }

        /// <summary>
        /// Fails outright outside RECONNECTING, CONNECTING and UPDATING_FIRMWARE. This state set
        /// differs from ToyPutAwayHandler's: it includes UPDATING_FIRMWARE but not VALIDATING or
        /// UPDATED_FIRMWARE. A charger failure fails with its own trigger and uses up no attempt.
        /// Every other failure is counted and retried until the maximum is reached.
        /// </summary>
        private void HandleConnectionfailure(ToyFailedToConnectEventArgs toyFailedArgs, RobotConnectionStatus status)
        {
            Logger.Instance.Debug($"ToyBoxEvents HandleConnectionfailure Status: {status} Attempts: {_numConnectionAttempts} State: {_robotStateMachine.State} Toy: {toyFailedArgs.Toy.Name}");
            if (_isScanning)
            {
                _isScanning = false;
                ToyBox.Instance.StopLookingForToys();
            }

            if (!_robotStateMachine.IsInState(RobotState.RECONNECTING) && !_robotStateMachine.IsInState(RobotState.CONNECTING) && !_robotStateMachine.IsInState(RobotState.UPDATING_FIRMWARE))
            {
                Logger.Instance.Debug($"ToyFailedToConnectHandler - Not in a valid state, failing connection: {_robotStateMachine.State}");
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
                return;
            }

            if (status == ConnectionFailedInChargerStatus)
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED_IN_CHARGER);
                return;
            }

            if (++_numConnectionAttempts < _maxConnectionAttempts)
            {
                // Prefers _lastRobotName, then the active toy's name, then "unknown". The reported
                // robot is the matching robot type's name when the device name maps to one,
                // otherwise the raw name.
                string robotName = string.IsNullOrEmpty(_lastRobotName) ? (_activeToy?.Name ?? "unknown") : _lastRobotName;
                AnalyticsService.Instance.Track(new AnalyticsEvent
                {
                    EventName = "connect robot retry",
                    Properties = new Dictionary<string, string>
                    {
                        { "robot connection count", _numConnectionAttempts.ToString() },
                        { "robot", RobotType.GetRobotTypeFromDeviceName(robotName)?.TypeName ?? robotName }
                    }
                });
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECTING_TIMEOUT);
                return;
            }

            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_CONNECT_FAILED);
        }

        /// <summary>
        /// Adopts the corrupt toy as _activeToy and sets _isToyCorrupt before forcing a firmware
        /// update. The flag stays set until the next ToyReadyHandler clears it.
        /// </summary>
        private void ToyCorruptHandler(object sender, ToyCorruptEventArgs toyCorruptArgs)
        {
            Logger.Instance.Debug("ToyBoxEvents ToyCorruptHandler - (" + toyCorruptArgs?.Toy?.Name + ") Forcing firmware update.");
            if (_isScanning)
            {
                _isScanning = false;
                ToyBox.Instance.StopLookingForToys();
            }

            _activeToy = ToyExtentions.FromSdkToy(toyCorruptArgs.Toy);
            _isToyCorrupt = true;
            FireForceUpdateFirmware();
        }

        /// <summary>
        /// Classic-discovery events are only logged and do not reach ToyFound.
        /// </summary>
        private void ToyFoundClassicHandler(object sender, ToyFoundClassicEventArgs e)
        {
            Logger.Instance.Debug("ToyBoxEvents ToyFoundClassicHandler | Name: " + e.ToyName);
        }

        /// <summary>
        /// Acts only in VALIDATING with an active toy. Zero or null update flags mean nothing is
        /// pending, so validation waits for the main app version callback. Nonzero flags record
        /// every chip path the toy has at version "0.0.0" and validate at once without reading
        /// versions.
        /// </summary>
        internal void OnPendingUpdateFlagsResponse(PendingUpdateFlagsResponseArgs responseArgs)
        {
            if (!_robotStateMachine.IsInState(RobotState.VALIDATING) || _activeToy == null)
            {
                return;
            }

            if (responseArgs == null || responseArgs.UpdateFlags == 0u)
            {
                _activeToy.GetMainAppVersion(() =>
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
                });
                return;
            }

            if (_activeToy?.HasV1Path ?? false)
            {
                _v1FirmwareImage = new FirmwareAsset(FirmwareUpdatePath.V1BinPath, "0.0.0", "local", false, "0.0.0", null);
            }
            if (_activeToy?.HasStChip ?? false)
            {
                _stFirmwareImage = new FirmwareAsset(FirmwareUpdatePath.StBinPath, "0.0.0", "local", false, "0.0.0", null);
                _stFirmwareMetadata = new FirmwareAsset(FirmwareUpdatePath.StMetadataPath, "0.0.0", "local", false, "0.0.0", null);
            }
            if (_activeToy?.HasNordicChip ?? false)
            {
                _nordicFirmwareImage = new FirmwareAsset(FirmwareUpdatePath.NordicBinPath, "0.0.0", "local", false, "0.0.0", null);
                _nordicFirmwareMetadata = new FirmwareAsset(FirmwareUpdatePath.NordicMetadataPath, "0.0.0", "local", false, "0.0.0", null);
            }
            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
        }

        /// <summary>
        /// In QUERYING, confirmation of the battery-voltage notification leads to reading battery
        /// info, the first step of the query chain.
        /// </summary>
        internal void OnEnableBatteryVoltageStateChangeNotifyResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                GetBatteryInfo();
            }
        }

        /// <summary>
        /// Builds the version as "Major.Minor.Revision", e.g. 5, 2, 31 give "5.2.31". A
        /// single-target toy, or a reply from the primary target, records the primary images.
        /// Validation then continues through the secondary version request, and ON_VALIDATED fires
        /// from its callback. A reply from the secondary target records the V1 and ST images and
        /// validates at once.
        /// </summary>
        internal void OnMainAppVersionResponse(GetMainAppVersionResponseEventArgs responseArgs)
        {
            if (!_robotStateMachine.IsInState(RobotState.VALIDATING) || _activeToy == null)
            {
                return;
            }

            string version = $"{responseArgs?.Major}.{responseArgs?.Minor}.{responseArgs?.Revision}";
            bool hasTargets = _activeToy?.HasTargets ?? false;

            if (!hasTargets || responseArgs.ResponseStatus.SourceId == _activeToy?.PrimaryTargetId())
            {
                // A BoltPlus primary has three files (image, CRC table, manifest header); other
                // toys record a Nordic image and its metadata.
                if (_activeToy is SytavanEduBoltPlus)
                {
                    _boltplusImage = new FirmwareAsset(FirmwareUpdatePath.BoltPlusImagePath, version, "local", false, "0.0.0", null);
                    _boltplusCRC = new FirmwareAsset(FirmwareUpdatePath.BoltPlusCRCTablePath, version, "local", false, "0.0.0", null);
                    _boltplusManifest = new FirmwareAsset(FirmwareUpdatePath.BoltPlusManifestHeaderPath, version, "local", false, "0.0.0", null);
                }
                else
                {
                    _nordicFirmwareImage = new FirmwareAsset(FirmwareUpdatePath.NordicBinPath, version, "local", false, "0.0.0", null);
                    _nordicFirmwareMetadata = new FirmwareAsset(FirmwareUpdatePath.NordicMetadataPath, version, "local", false, "0.0.0", null);
                }

                _activeToy?.GetSecondaryAppVersion(() =>
                {
                    _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
                });
                return;
            }

            if (responseArgs.ResponseStatus.SourceId == _activeToy?.SecondaryTargetId())
            {
                if (_activeToy?.HasV1Path ?? false)
                {
                    _v1FirmwareImage = new FirmwareAsset(FirmwareUpdatePath.V1BinPath, version, "local", false, "0.0.0", null);
                }
                if (_activeToy?.HasStChip ?? false)
                {
                    _stFirmwareImage = new FirmwareAsset(FirmwareUpdatePath.StBinPath, version, "local", false, "0.0.0", null);
                    _stFirmwareMetadata = new FirmwareAsset(FirmwareUpdatePath.StMetadataPath, version, "local", false, "0.0.0", null);
                }
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
                return;
            }

            // Replies from any other source ID are logged and leave the state unchanged.
            Logger.Instance.Error($"Not handled source ID: ${responseArgs.ResponseStatus.SourceId}", false);
        }

        /// <summary>
        /// On success, records the V1 and ST images at the notified version and validates. A
        /// missing or failed notification disconnects the toy instead.
        /// </summary>
        internal async void OnSecondaryMainAppVersionNotify(GetSecondaryMainAppVersionNotifyEventArgs responseArgs)
        {
            if (!_robotStateMachine.IsInState(RobotState.VALIDATING) || _activeToy == null)
            {
                return;
            }

            if (responseArgs?.ResponseStatus?.IsSuccessful ?? false)
            {
                string version = $"{responseArgs?.Major}.{responseArgs?.Minor}.{responseArgs?.Revision}";
                if (_activeToy.HasV1Path)
                {
                    _v1FirmwareImage = new FirmwareAsset(FirmwareUpdatePath.V1BinPath, version, "local", false, "0.0.0", null);
                }
                if (_activeToy.HasStChip)
                {
                    _stFirmwareImage = new FirmwareAsset(FirmwareUpdatePath.StBinPath, version, "local", false, "0.0.0", null);
                    _stFirmwareMetadata = new FirmwareAsset(FirmwareUpdatePath.StMetadataPath, version, "local", false, "0.0.0", null);
                }
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
            }
            else
            {
                await DisconnectToy(true);
            }
        }

        internal void OnSecondaryMainAppVersionResponse(GetSecondaryMainAppVersionResponseEventArgs responseArgs)
        {
            // Null responses and failures other than status code 2 are dropped. Status code 2 (bad
            // command id: no secondary processor) during validation marks the secondary images with
            // "0.0.0" and finishes validation.
            if (responseArgs == null || !(responseArgs.ResponseStatus?.IsSuccessful ?? false) && responseArgs.ResponseStatus?.StatusCode != RESPONSE_CODE_BAD_COMMAND_ID)
            {
                return;
            }

            // A successful response passes the filter above but does nothing here; only the
            // bad-command case, in VALIDATING with an active toy, records versions.
            if (responseArgs?.ResponseStatus?.StatusCode == RESPONSE_CODE_BAD_COMMAND_ID && _robotStateMachine.IsInState(RobotState.VALIDATING) && _activeToy != null)
            {
                if (_activeToy.HasV1Path)
                {
                    _v1FirmwareImage = new FirmwareAsset(FirmwareUpdatePath.V1BinPath, "0.0.0", "local", false, "0.0.0", null);
                }
                if (_activeToy.HasStChip)
                {
                    _stFirmwareImage = new FirmwareAsset(FirmwareUpdatePath.StBinPath, "0.0.0", "local", false, "0.0.0", null);
                    _stFirmwareMetadata = new FirmwareAsset(FirmwareUpdatePath.StMetadataPath, "0.0.0", "local", false, "0.0.0", null);
                }
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_VALIDATED);
            }
        }

        /// <summary>
        /// Either battery response moves QUERYING on to setting persistent options, so both may
        /// trigger it when both arrive in that state.
        /// </summary>
        internal void OnGetBatteryPercentageResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                SetPersistentOptions();
            }
        }

        internal void OnGetBatteryVoltageResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                SetPersistentOptions();
            }
        }

        /// <summary>
        /// For a critical-low-battery warning, the disconnect is awaited before subscribers hear of
        /// the warning.
        /// </summary>
        internal async void SetRobotWarning(RobotWarning robotWarning)
        {
            if (robotWarning.State == DisconnectingWarningState)
            {
                await DisconnectToy(true);
            }
            RobotWarningHandler?.Invoke(this, robotWarning);
        }

        /// <summary>
        /// A status of zero has no flags set and is not passed on.
        /// </summary>
        internal void SetRobotProtectionStatus(ProtectionStatuses protectionStatus)
        {
            if (protectionStatus == 0)
            {
                return;
            }
            ProtectionStatusHandler?.Invoke(this, protectionStatus);
        }

        internal void SetCollisionSensitivityResponse(bool success)
        {
            CollisionSensitivityResponseHandler?.Invoke(this, success);
        }

        /// <summary>
        /// Persistent options confirmed during QUERYING lead to the stats-id query.
        /// </summary>
        internal void OnSetPersistentOptionsResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                QueryForStatsId();
            }
        }

        /// <summary>
        /// Raises onGyroMax in a running program. During QUERYING it also requests the stats id, so
        /// that query can start from here or from OnSetPersistentOptionsResponse.
        /// </summary>
        public void OnGyroMaxNotify()
        {
            if (IsProgramRunning)
            {
                _javaScriptRuntimeBridge?.TriggerEvent("onGyroMax", null);
            }
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                QueryForStatsId();
            }
        }

        /// <summary>
        /// The stats-id reply is the last step of the query chain and ends QUERYING.
        /// </summary>
        public void OnGetStatsIdResponse()
        {
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_QUERIED);
            }
        }

        /// <summary>
        /// Collisions reach the JavaScript program only while one is running.
        /// </summary>
        public void OnCollisionDetectedNotifyResponse()
        {
            if (IsProgramRunning)
            {
                _javaScriptRuntimeBridge?.TriggerEvent("onCollision", null);
            }
        }

        /// <summary>
        /// Each of these callbacks posts a fixed JavaScript call to the canvas and does nothing
        /// without a bridge.
        /// </summary>
        public void OnMatrixLoaded()
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onMatrixAnimationsSaved();");
        }

        public void AnimationFinished()
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onAnimationFinished();");
        }

        public void OnRollToDistanceFinished()
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onRollToDistanceFinished();");
        }

        public void OnRollForTimeFinished()
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onRollForTimeFinished();");
        }

        /// <summary>
        /// The integer is written into the call, e.g. controllerId 2 gives
        /// "_Canvas.onGetActiveControlSystemResponse(2);".
        /// </summary>
        public void OnGetActiveControlSystemResponse(int controllerId)
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onGetActiveControlSystemResponse" + $"({controllerId});");
        }

        public void ScrollingTextComplete()
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onMatrixTextFinished();");
        }

        public void MagnetometerCalibrationComplete(int yawDirection)
        {
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onMagnetometerCalibrated" + $"({yawDirection});");
        }

        /// <summary>
        /// Looks up the display manifest for the animation and posts both ids as quoted strings,
        /// e.g. id 7 with manifest Id "abc" gives "_Canvas.onAnimationCompleteAsync(['7',
        /// 'abc']);". If there is no manifest, only an error is logged.
        /// </summary>
        public void AnimationCompleteAsync(uint animationId)
        {
            DisplayManifest manifest = Instance.GetDisplayManifest(animationId);
            if (manifest != null)
            {
                _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onAnimationCompleteAsync" + $"(['{animationId}', '{manifest.Id}']);");
                return;
            }
            Logger.Instance.Error($"AnimationCompleteAsync - Unable to find animation/image manifest: {animationId}", false);
        }

        internal void OnGetAnimationCompleteStatus(bool animationComplete)
        {
            // bool.ToString gives "True" or "False"; lowering it gives the JavaScript literals
            // true and false.
            _javaScriptRuntimeBridge?.PostToCanvas("_Canvas.onGetAnimationCompleteStatus(" + animationComplete.ToString().ToLower() + ");");
        }
    }
}
