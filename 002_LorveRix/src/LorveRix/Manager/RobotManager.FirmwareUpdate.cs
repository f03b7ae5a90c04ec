/*
 * Decides which firmware files a connected toy needs and drives the robot state machine through
 * the update's success, failure and version-too-low outcomes. GetFirmwareManifest reads the
 * bundled JSON manifest and picks the entry for the active toy's type. FirmwareMeetsMinimum checks
 * the locally held assets against that entry's minimum versions. GetFirmwareAssetsNeedingUpdate
 * asks the CMS, through FetchUpdatedFirmwareAsset, for newer ST, Nordic, V1 and bolt-plus images
 * and compares every candidate with the version reported by the robot. During an update, the
 * handlers attached by AddFirmwareUpdateControlListeners forward progress and send completion,
 * failure and Bluetooth changes into FirmwareUpdateSuccess or FirmwareUpdateFailed, which detach
 * those handlers before firing a state trigger and tracking analytics.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.Edu.Cms;
using LorveRix.EduAnalytics;
using LorveRix.Robot;
using LorveRix.StateMachine;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.SDK.Robot.Convenience.UWP;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware.Events;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorveRix.Manager
{
    public partial class RobotManager
    {
        #region Firmware update event handlers

        /// <summary>
        /// Raised when the update control gives up; it takes the common failure path, which also
        /// detaches every handler attached by AddFirmwareUpdateControlListeners and fires
        /// ON_UPDATE_FAILED.
        /// </summary>
        private void FirmwareUpdateControl_FwuFailed(object sender, EventArgs e)
        {
            Logger.Instance.Debug("FirmwareUpdateControl_FwuFailed");

            FirmwareUpdateFailed();
        }

        private void FirmwareUpdateControl_FwuCleanup(object sender, EventArgs e)
        {
            // Cleanup is only logged: no state trigger is fired and the handlers stay attached.
            Logger.Instance.Debug("FirmwareUpdateControl_FwuCleanup");
        }

        private void FirmwareUpdateControl_FwuCanceled(object sender, EventArgs e)
        {
            Logger.Instance.Debug("FirmwareUpdateControl_FwuCanceled");

            // A cancel detaches the handlers but fires no trigger and tracks nothing, so the state
            // machine is not moved here; the Bluetooth handler below reports the failure itself
            // after it cancels.
            RemoveFirmwareUpdateControlListeners();
        }

        private void FirmwareUpdateControl_FwuBluetoothStateChanged(object sender, FirmwareBluetoothStateEventArgs e)
        {
            Logger.Instance.Debug("FirmwareUpdateControl_FwuBluetoothStateChanged");

            // Bluetooth changes outside UPDATING_FIRMWARE are only logged. During an update the
            // transfer is cancelled first and then reported as failed, so the state machine leaves
            // the updating state. If cancelling also raises FwuCanceled, the extra handler removal
            // has no effect, because removing a delegate that is not attached does nothing.
            if (_robotStateMachine.IsInState(RobotState.UPDATING_FIRMWARE))
            {
                Logger.Instance.Debug("Bluetooth state changed during firmware update, stopping update");

                _firmwareUpdateControl?.Cancel();

                FirmwareUpdateFailed();
            }
        }

        private void FirmwareUpdateControl_FwuComplete(object sender, EventArgs e)
        {
            // Completion goes straight to the success path, which reports full progress, detaches
            // the handlers and fires ON_FIRMWARE_UPDATE_COMPLETE.
            FirmwareUpdateSuccess();
        }

        private void FirmwareUpdateControl_FwuProgress(object sender, FirmwareProgressEventArgs args)
        {
            // Progress is a fraction, and P2 renders it as a percentage, so 0.4567 logs as 45.67
            // %. The raw fraction is passed unchanged to FirmwareUpdateProgress subscribers, and
            // FirmwareUpdateSuccess later sends 1 to finish the scale.
            Logger.Instance.Debug($"FirmwareUpdateControl_FwuProgress: {args.Progress:P2}.");

            FirmwareUpdateProgress?.Invoke(this, args.Progress);
        }

        private void FirmwareUpdateControl_FwuWaitingForInterrupt(object sender, EventArgs e)
        {
            Logger.Instance.Debug("FirmwareUpdateControl_FwuWaitingForInterrupt");
        }

        private void FirmwareUpdateControl_FwuMessage(object sender, string e)
        {
            Logger.Instance.Debug("FirmwareUpdateControl_FwuMessage: " + e);
        }

        private void FirmwareUpdateControl_FwuErrorMessage(object sender, string e)
        {
            Logger.Instance.Error("FirmwareUpdateControl_FwuErrorMessage: " + e);
        }

        public void RobotConnectionFailedFirmwareUpdate()
        {
            Logger.Instance.Debug("RobotConnectionFailedFirmwareUpdate");
            // Unlike FirmwareUpdateFailed, this fires ON_UPDATE_FAILED without detaching the
            // update control's handlers and without tracking an analytics event.
            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_UPDATE_FAILED);
        }

        /// <summary>
        /// Declared async void, so callers cannot await it: the trigger and the warning happen only
        /// after the awaited disconnect finishes, possibly after the caller has moved on. The robot
        /// name is read before disconnecting so the warning names the toy being dropped; it is null
        /// when no toy or robot type is set.
        /// </summary>
        public async void FirmwareVersionTooLow()
        {
            Logger.Instance.Debug("FirmwareVersionTooLow");

            var robotName = _activeToy?.RobotType?.DisplayName;
            
            await DisconnectToy(true);

            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_FIRMWARE_VERSION_TOO_LOW);

            RobotWarningHandler?.Invoke(this, new RobotWarning
            {
                State = RobotWarningState.VersionTooLow,
                RobotName = robotName
            });
        }

        public void FirmwareUpToDate()
        {
            // Power notifications are set up only while the state machine is still QUERYING; in
            // any other state an up-to-date result does nothing.
            if (_robotStateMachine.IsInState(RobotState.QUERYING))
            {
                SetPowerNotifications();
            }
        }

        public void FirmwareUpdateSuccess()
        {
            // Progress is reported first, then the handlers are detached so later events from the
            // update control no longer reach this class, and only then is the state machine
            // advanced and the analytics event tracked.
            Logger.Instance.Debug("Firmware update complete");

            // Final progress report to ensure the UI updates fully
            FirmwareUpdateProgress?.Invoke(this, 1f); 

            RemoveFirmwareUpdateControlListeners();

            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_FIRMWARE_UPDATE_COMPLETE);

            AnalyticsService.Instance.Track(new AnalyticsEvent
            {
                EventName = "firmware update succeeded"
            });
        }

        public void FirmwareUpdateFailed()
        {
            // The name is used only in the log line and becomes "unknown" when there is no active
            // toy or robot type.
            var robotName = _activeToy?.RobotType?.DisplayName;

            Logger.Instance.Debug("FirmwareUpdateFailed for " + (robotName ?? "unknown"));

            // The handlers are detached before ON_UPDATE_FAILED fires, matching the success path,
            // so no further progress or completion events from the control are handled after a
            // failure.
            RemoveFirmwareUpdateControlListeners();

            _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_UPDATE_FAILED);

            AnalyticsService.Instance.Track(new AnalyticsEvent()
            {
                EventName = "firmware update failed"
            });
        }

        /// <summary>
        /// Use for events that can happen after the state machine has advanced beyond the
        /// firmware update state, so we can't trigger the ON_UPDATE_FAILED event to resolve
        /// the state machine.
        /// </summary>
        public async void StateMachineFirmwareUpdateFailed()
        {
            // The _updateErrorNotified flag lets InstallationFailed reach subscribers at most
            // once. It is set here and never cleared in this file, so later calls only disconnect.
            // The awaited disconnect is followed by clearing _activeToy. ON_DISCONNECTED fires
            // only in FIRMWARE_UPDATE_CONNECTION_FAILED, and any other state is left untouched.
            var robotName = _activeToy?.RobotType?.DisplayName;

            Logger.Instance.Debug("StateMachineFirmwareUpdateFailed for " + (robotName ?? "unknown"));

            if (!_updateErrorNotified)
            {
                _updateErrorNotified = true;
                FirmwareUpdateStatus?.Invoke(this, new RobotFirmwareUpdateStatus()
                {
                    State = RobotFirmwareUpdateState.InstallationFailed,
                    RobotName = robotName,
                });
            }

            await DisconnectToy(true);
            _activeToy = null;

            if (_robotStateMachine.IsInState(RobotState.FIRMWARE_UPDATE_CONNECTION_FAILED))
            {
                _robotStateMachine.FireTriggerThreadSafe(RobotTrigger.ON_DISCONNECTED);
            }
        }

        public void SetCmsKey(string cmsKey)
        {
            // The stored key is handed to every CMSService built in FetchUpdatedFirmwareAsset, so
            // it must be set before firmware checks run; otherwise lookups use whatever _cmsKey
            // already held.
            _cmsKey = cmsKey;
        }

        /// <summary>
        /// Returns false at the first manifest file whose minVersion is above the version of the
        /// matching local asset, and true otherwise. For example, minVersion 2.1.0 against a local
        /// 2.0.5 gives CompareTo &gt; 0 and fails, while an equal version passes. A missing local
        /// asset or an unknown path is logged and skipped, so it never causes a failure. An empty
        /// file list also returns true.
        /// </summary>
        private bool FirmwareMeetsMinimum(FirmwareManifest manifest)
        {
            // There is no manifest/minimum version for the bolt standalone firmware
            if (manifest == null)
            {
                return true;
            }
            
            var meetsMinimum = true;
            foreach (var file in manifest.Files)
            {
                // The minimum version string is wrapped in a throwaway asset only so
                // GetFirmwareVersion can parse it into a comparable version. GetFirmwareManifest
                // fills in "0.0.0" when an entry has no minVersion.
                var minimumVersion = new FirmwareAsset(file.Path, file.MinVersion).GetFirmwareVersion();

                // Paths are matched by their Value string, so a manifest file matches a path
                // whenever the two strings are equal.
                if (file.Path.Value == FirmwareUpdatePath.NordicBinPath.Value)
                {
                    if (_nordicFirmwareImage != null)
                    {
                        if (minimumVersion.CompareTo(_nordicFirmwareImage.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _nordicFirmwareImage is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.NordicDatPath.Value)
                {
                    if (_nordicFirmwareDat != null)
                    {
                        if (minimumVersion.CompareTo(_nordicFirmwareDat.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _nordicFirmwareDat is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.NordicMetadataPath.Value)
                {
                    if (_nordicFirmwareMetadata != null)
                    {
                        if (minimumVersion.CompareTo(_nordicFirmwareMetadata.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _nordicFirmwareMetadata is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.StBinPath.Value)
                {
                    if (_stFirmwareImage != null)
                    {
                        if (minimumVersion.CompareTo(_stFirmwareImage.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _stFirmwareImage is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.StMetadataPath.Value)
                {
                    if (_stFirmwareMetadata != null)
                    {
                        if (minimumVersion.CompareTo(_stFirmwareMetadata.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _stFirmwareMetadata is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.V1BinPath.Value)
                {
                    if (_v1FirmwareImage != null)
                    {
                        if (minimumVersion.CompareTo(_v1FirmwareImage.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _v1FirmwareImage is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.BoltPlusImagePath.Value)
                {
                    if (_boltplusImage != null)
                    {
                        if (minimumVersion.CompareTo(_boltplusImage.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _boltplusImage is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.BoltPlusCRCTablePath.Value)
                {
                    if (_boltplusCRC != null)
                    {
                        if (minimumVersion.CompareTo(_boltplusCRC.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _boltplusCRC is null");
                    }
                }
                else if (file.Path.Value == FirmwareUpdatePath.BoltPlusManifestHeaderPath.Value)
                {
                    if (_boltplusManifest != null)
                    {
                        if (minimumVersion.CompareTo(_boltplusManifest.GetFirmwareVersion()) > 0)
                        {
                            meetsMinimum = false;
                            break;
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum _boltplusManifest is null");
                    }
                }
                else
                {
                    // Unknown paths are logged but leave meetsMinimum unchanged.
                    Logger.Instance.Error("RobotManagerFirmware.FirmwareMeetsMinimum unknown path: " + file.Path.Value);
                }
            }

            return meetsMinimum;
        }

        /// <summary>
        /// The firmware update process.
        /// 1. figure out which assets need updating
        /// 2. download the updated firmware assets, which generates a new assets list (either based on what's local or from CMS)
        /// 3. create a firmware manifest from the new assets list
        /// 4. pass the manifest to firmware update control
        ///
        /// There are a lot of "IsRequiredUpdateFromVersion" and "IsOptionalUpdateFromVersion" checks that
        /// use the fw version on the robot compared to the local version, and with a force flag to force it,
        /// or in repair mode to fix whatever is broken so a later update doesn't fail.
        /// </summary>
        /// <returns>List of FirmwareAssets that need to be updated</returns>
        private async Task<List<FirmwareAsset>> GetFirmwareAssetsNeedingUpdate(FirmwareAsset robotStImage,
            FirmwareAsset robotStMetadata, FirmwareAsset robotNordicImage, FirmwareAsset robotNordicDat,
            FirmwareAsset robotNordicMetadata, FirmwareAsset robotV1Image, FirmwareAsset robotBoltplusImage,
            FirmwareAsset robotBoltplusCRC, FirmwareAsset robotBoltplusManifest, FirmwareManifest manifest, bool forceUpdate = false)
        {
            // Attempt to obtain the latest CMS versions of stFirmware and nordicFirmware
            var cmsST = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.StBinPath, _stFirmwareImage, robotStImage, forceUpdate);
            // Only the four images are looked up in the CMS. The ST metadata, Nordic dat and
            // metadata, bolt-plus CRC table and manifest header are compared below using the
            // locally held assets as they stand.
            var cmsNordic = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.NordicBinPath, _nordicFirmwareImage, robotNordicImage, forceUpdate);
            var cmsV1 = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.V1BinPath, _v1FirmwareImage, robotV1Image, forceUpdate);
            var cmsBoltplus = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.BoltPlusImagePath, _boltplusImage, robotBoltplusImage, forceUpdate);

            // It's possible after updating, the versions end up being different on the robot, which will be used to check for optional updates.
            // We just send force: true to the firmware update process, which should fix it on the power cycle
            if ((cmsST != null && cmsST.Version != _stFirmwareImage.Version) ||
                (cmsNordic != null && cmsNordic.Version != _nordicFirmwareImage.Version) ||
                (cmsV1 != null && cmsV1.Version != _v1FirmwareImage.Version) ||
                (cmsBoltplus != null && cmsBoltplus.Version != _boltplusImage.Version))
            {
                // A non-null CMS result implies its local asset field was non-null, because
                // FetchUpdatedFirmwareAsset returns null for a null local asset, so the Version
                // reads in the condition have a value to read. Any difference turns on
                // forceUpdate. For example, a local ST of 4.2.0 against a CMS ST of 4.3.0 is
                // enough.
                Logger.Instance.Debug("CMS versions differ from local assets. An optional firmware update will be required.");
                // With forceUpdate on and a manifest given, each entry below may also be kept as
                // an optional update rather than only as a required one. Null entries are filtered
                // out, so the result keeps the order ST image, ST metadata, Nordic image, dat,
                // metadata, V1, bolt-plus image, CRC table, manifest header, and may be empty. The
                // ST metadata entry is chosen by comparing the CMS ST image with the robot's ST
                // metadata, and it returns the local metadata asset.
                forceUpdate = true;
            }
            
            // Check to see which files need to be updated
            return new List<FirmwareAsset>
            {
                // st.bin current version is '0.0.0', So it can be updated anyway
                (cmsST != null && robotStImage != null && (cmsST.IsRequiredUpdateFromVersion(robotStImage, false) ||
                    (manifest != null && forceUpdate && cmsST.IsOptionalUpdateFromVersion(robotStImage, false))))
                    ? cmsST
                    : null,
                (cmsST != null && robotStMetadata != null && (cmsST.IsRequiredUpdateFromVersion(robotStMetadata, false) ||
                    (manifest != null && forceUpdate && cmsST.IsOptionalUpdateFromVersion(robotStMetadata, false))))
                    ? _stFirmwareMetadata
                    : null,

                // nordic.bin current version is '0.0.0', So it can be updated anyway
                (cmsNordic != null && robotNordicImage != null && (cmsNordic.IsRequiredUpdateFromVersion(robotNordicImage, false) ||
                    (manifest != null && forceUpdate && cmsNordic.IsOptionalUpdateFromVersion(robotNordicImage, false))))
                    ? cmsNordic
                    : null,
                (_nordicFirmwareDat != null && robotNordicDat != null && (_nordicFirmwareDat.IsRequiredUpdateFromVersion(robotNordicDat, false) ||
                    (manifest != null && forceUpdate && _nordicFirmwareDat.IsOptionalUpdateFromVersion(robotNordicDat, false))))
                    ? _nordicFirmwareDat
                    : null,
                (_nordicFirmwareMetadata != null && robotNordicMetadata != null && (_nordicFirmwareMetadata.IsRequiredUpdateFromVersion(robotNordicMetadata, false) ||
                    (manifest != null && forceUpdate && _nordicFirmwareMetadata.IsOptionalUpdateFromVersion(robotNordicMetadata, false))))
                    ? _nordicFirmwareMetadata
                    : null,
                (cmsV1 != null && robotV1Image != null && (cmsV1.IsRequiredUpdateFromVersion(robotV1Image, false) ||
                    (manifest != null && forceUpdate && cmsV1.IsOptionalUpdateFromVersion(robotV1Image, false))))
                    ? cmsV1
                    : null,

                // boltplus.bin current version is '0.0.0', So it can be updated anyway
                (cmsBoltplus != null && robotBoltplusImage != null && (cmsBoltplus.IsRequiredUpdateFromVersion(robotBoltplusImage, false) ||
                    (manifest != null && forceUpdate && cmsBoltplus.IsOptionalUpdateFromVersion(robotBoltplusImage, false))))
                    ? cmsBoltplus
                    : null,
                (_boltplusCRC != null && robotBoltplusCRC != null && ((_boltplusCRC.IsRequiredUpdateFromVersion(robotBoltplusCRC, false) ||
                    (manifest != null && forceUpdate && _boltplusCRC.IsOptionalUpdateFromVersion(robotBoltplusCRC, false)))))
                    ? _boltplusCRC
                    : null,
                (_boltplusManifest != null && robotBoltplusManifest != null && ((_boltplusManifest.IsRequiredUpdateFromVersion(robotBoltplusManifest, false) ||
                    (manifest != null && forceUpdate && _boltplusManifest.IsOptionalUpdateFromVersion(robotBoltplusManifest, false)))))
                    ? _boltplusManifest
                    : null,
            }.Where(it => it != null).ToList();
        }

        /// <summary>
        /// Returns the asset to install for one path, or null when nothing is required. The local
        /// version is sent to the CMS, and a newer version named in the reply becomes the
        /// candidate; otherwise the local asset is the candidate. Example: local 4.2.0, CMS latest
        /// 4.3.0 and robot 4.1.0 return the 4.3.0 asset if the required-update check holds. If that
        /// check fails but 4.1.0 counts as optional, the method returns null and sets
        /// _hasOptionalFirmwareUpdate.
        /// </summary>
        private async Task<FirmwareAsset> FetchUpdatedFirmwareAsset(FirmwareUpdatePath updatePath,
            FirmwareAsset localAsset, FirmwareAsset robotAsset, bool forceUpdate = false)
        {
            // No CMS request is made without a local asset to take the version from or an active
            // toy to name the product and content pack.
            if (localAsset == null || _activeToy == null)
            {
                return null;
            }

            var productSlug = _activeToy?.GetProductSlug();
            var contentSlug = _activeToy?.GetContentPackSlug(updatePath);

            var cmsService = new CMSService(FirmwareLocalPath,
                _activeToy.GetSdkToy().ToyType.ToString(), _cmsKey);

            var cmsResponse = await cmsService.GetCMSAsset(productSlug,
                contentSlug, new CMSAssetVersion
                {
                    major = localAsset.GetFirmwareVersion().Major,
                    minor = localAsset.GetFirmwareVersion().Minor,
                    revision = localAsset.GetFirmwareVersion().Revision
                });

            FirmwareAsset latestAsset;
            // The CMS version is used only when the call succeeded and both the latest version and
            // the versioned name are present. In any other case the bundled asset is still
            // compared with the robot, so a failed lookup does not block a required update.
            if (cmsResponse.success && cmsResponse.latestVersion != null && cmsResponse.nameWithVersion != null)
            {
                latestAsset = new FirmwareAsset(updatePath, $"{cmsResponse.latestVersion}", "local");
            }
            else
            {
                latestAsset = localAsset;
            }

            // The flag is cleared on every call before any early return, including forced calls,
            // so its value always comes from the most recent call.
            _hasOptionalFirmwareUpdate = false;
            if (forceUpdate)
            {
                // A forced call returns the candidate even if the robot already has that version;
                // GetFirmwareAssetsNeedingUpdate then applies its own required and optional checks
                // to it.
                return latestAsset;
            }

            // The CMS's embeddedAndRemoteVersionsAreConfirmedToBeTheSame flag is passed through to
            // the required-update check, while the optional check always passes false.
            if (robotAsset != null && latestAsset.IsRequiredUpdateFromVersion(robotAsset,
                cmsResponse.embeddedAndRemoteVersionsAreConfirmedToBeTheSame))
            {
                return latestAsset;
            }
            // Required update has precedence, so don't inspect optional updates in that case
            if (robotAsset != null && latestAsset.IsOptionalUpdateFromVersion(robotAsset, false))
            {
                // An optional update produces no asset here; the caller sees null and only the
                // flag records that a newer version exists.
                _hasOptionalFirmwareUpdate = true;
            }

            return null;
        }

        /// <summary>
        /// Builds string properties for an analytics event. A "0.0.0" local version is left out of
        /// the current-version keys. Every updated asset that is not the ST or V1 image writes to
        /// the "latest version nordic" key. This includes the dat, metadata and bolt-plus files, so
        /// the last such asset in list order sets that value.
        /// </summary>
        private Dictionary<string, string> FirmwareAnalyticsProperties(string needsUpdate,
            List<FirmwareAsset> assetsNeedingUpdate)
        {
            var eventProperties = new Dictionary<string, string>();
            if (_stFirmwareImage != null && !_stFirmwareImage.Version.Equals("0.0.0"))
            {
                eventProperties["current version st"] = _stFirmwareImage.Version;
            }

            if (_nordicFirmwareImage != null && !_nordicFirmwareImage.Version.Equals("0.0.0"))
            {
                eventProperties["current version nordic"] = _nordicFirmwareImage.Version;
            }

            if (_v1FirmwareImage != null && !_v1FirmwareImage.Version.Equals("0.0.0"))
            {
                eventProperties["current version v1"] = _v1FirmwareImage.Version;
            }

            // The "needs update" key is added only for a non-empty value, so null and "" both
            // leave it out.
            if (!string.IsNullOrEmpty(needsUpdate))
            {
                eventProperties["needs update"] = needsUpdate;
            }

            if (assetsNeedingUpdate != null)
            {
                foreach (var updatedAsset in assetsNeedingUpdate)
                {
                    if (updatedAsset.Path.Value == FirmwareUpdatePath.StBinPath.Value)
                    {
                        eventProperties["latest version st"] = updatedAsset.Version;
                    }
                    else if (updatedAsset.Path.Value == FirmwareUpdatePath.V1BinPath.Value)
                    {
                        eventProperties["latest version v1"] = updatedAsset.Version;
                    }
                    else
                    {
                        eventProperties["latest version nordic"] = updatedAsset.Version;
                    }
                }
            }

            return eventProperties;
        }

        /// <summary>
        /// Attaches all nine handlers, or does nothing when no update control exists. C# events
        /// keep duplicate subscriptions, so calling this twice would run each handler twice per
        /// event. Each call therefore needs one matching RemoveFirmwareUpdateControlListeners.
        /// </summary>
        private void AddFirmwareUpdateControlListeners()
        {
            if (_firmwareUpdateControl == null)
            {
                return;
            }

            _firmwareUpdateControl.FwuProgress += FirmwareUpdateControl_FwuProgress;
            _firmwareUpdateControl.FwuWaitingForInterrupt += FirmwareUpdateControl_FwuWaitingForInterrupt;
            _firmwareUpdateControl.FwuComplete += FirmwareUpdateControl_FwuComplete;
            _firmwareUpdateControl.FwuBluetoothStateChanged += FirmwareUpdateControl_FwuBluetoothStateChanged;
            _firmwareUpdateControl.FwuCanceled += FirmwareUpdateControl_FwuCanceled;
            _firmwareUpdateControl.FwuCleanup += FirmwareUpdateControl_FwuCleanup;
            _firmwareUpdateControl.FwuFailed += FirmwareUpdateControl_FwuFailed;
            _firmwareUpdateControl.FwuErrorMessage += FirmwareUpdateControl_FwuErrorMessage;
            _firmwareUpdateControl.FwuMessage += FirmwareUpdateControl_FwuMessage;
        }

        /// <summary>
        /// Mirrors the subscription list above exactly, so every handler that was added is removed.
        /// It is called from the success, failure and cancel paths, and does nothing when no
        /// control exists or nothing is attached.
        /// </summary>
        private void RemoveFirmwareUpdateControlListeners()
        {
            if (_firmwareUpdateControl == null)
            {
                return;
            }

            _firmwareUpdateControl.FwuProgress -= FirmwareUpdateControl_FwuProgress;
            _firmwareUpdateControl.FwuWaitingForInterrupt -= FirmwareUpdateControl_FwuWaitingForInterrupt;
            _firmwareUpdateControl.FwuComplete -= FirmwareUpdateControl_FwuComplete;
            _firmwareUpdateControl.FwuBluetoothStateChanged -= FirmwareUpdateControl_FwuBluetoothStateChanged;
            _firmwareUpdateControl.FwuCanceled -= FirmwareUpdateControl_FwuCanceled;
            _firmwareUpdateControl.FwuCleanup -= FirmwareUpdateControl_FwuCleanup;
            _firmwareUpdateControl.FwuFailed -= FirmwareUpdateControl_FwuFailed;
            _firmwareUpdateControl.FwuErrorMessage -= FirmwareUpdateControl_FwuErrorMessage;
            _firmwareUpdateControl.FwuMessage -= FirmwareUpdateControl_FwuMessage;
        }

        private FirmwareManifest GetFirmwareManifest()
        {
            var manifestList = new List<FirmwareManifest>();
            // The manifest is read and parsed from the app's base directory on every call. A
            // missing file or malformed JSON makes File.ReadAllText or JArray.Parse throw out of
            // this method.
            var array = JArray.Parse(File.ReadAllText(AppContext.BaseDirectory + "/Assets/Firmware/firmware_manifest.json"));

            foreach (var robot in array)
            {
                var robotTypeJS = robot.Value<JObject>()["robot_type"];
                var filesJS = robot.Value<JObject>()["files"];

                // Manifest robot names map to SDK toy types by exact, case-sensitive match. Any
                // other name becomes Invalid and its whole entry is dropped.
                var robotType = robotTypeJS.Value<string>() switch
                {
                    "SYTAVAN" => ToyTypes.Sytavan,
                    "OLLIE" => ToyTypes.Ollie,
                    "BB-8" => ToyTypes.Bb8,
                    "SPRK+" => ToyTypes.SprkPlus,
                    "BB-9E" => ToyTypes.Bb9E,
                    "R2-Q5" => ToyTypes.R2Q5,
                    "R2-D2" => ToyTypes.R2D2,
                    "MINI" => ToyTypes.SytavanMini,
                    "BOLT" => ToyTypes.SytavanBolt,
                    "RVR" => ToyTypes.SytavanRvr,
                    "BOLT-PLUS" => ToyTypes.SytavanBoltPlus,
                    _ => ToyTypes.Invalid
                };

                // Entries with an unrecognised robot name are dropped with all of their files, so
                // no manifest exists for them.
                if (robotType is not ToyTypes.Invalid)
                {
                    var files = new List<FirmwareAsset>();
                    foreach (var file in filesJS)
                    {
                        // Every file entry is expected to have path, version and filename. A
                        // missing isMetadata defaults to false and a missing minVersion to
                        // "0.0.0", while a missing optional-update threshold stays null.
                        var path = file.Value<JObject>()["path"].Value<string>();
                        var version = file.Value<JObject>()["version"].Value<string>();
                        var filename = file.Value<JObject>()["filename"].Value<string>();
                        var isMetadata = file.Value<JObject>()["isMetadata"]?.Value<bool>() ?? false;
                        var minVersion = file.Value<JObject>()["minVersion"]?.Value<string>() ?? "0.0.0";
                        var optional = file.Value<JObject>()["versionAtWhichUpdateIsOptional"]?.Value<string>();
                        
                        // Get the files from the manifest
                        switch (path)
                        {
                            // Path names match by exact, case-sensitive string and map one-to-one
                            // onto FirmwareUpdatePath values.
                            case "v1binpath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.V1BinPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "nordicbinpath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.NordicBinPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "nordicmetadatapath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.NordicMetadataPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "nordicdatpath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.NordicDatPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "stbinpath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.StBinPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "stmetadatapath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.StMetadataPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "boltplusimagepath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.BoltPlusImagePath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "boltpluscrctablepath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.BoltPlusCRCTablePath, version, filename, isMetadata, minVersion, optional));
                                break;
                            case "boltplusmanifestheaderpath":
                                files.Add(new FirmwareAsset(FirmwareUpdatePath.BoltPlusManifestHeaderPath, version, filename, isMetadata, minVersion, optional));
                                break;
                            // A file with an unrecognised path name is skipped, and the manifest
                            // is still added with the remaining files, even if none remain.
                            default:
                                break;
                        }
                    }

                    manifestList.Add(new FirmwareManifest()
                    {
                        ToyType = robotType,
                        Files = files
                    });
                }
            }

            // Picks the first manifest whose toy type equals the active toy's type. It returns
            // null when none matches or there is no active toy, because a null type never equals a
            // manifest's type. FirmwareMeetsMinimum treats a null manifest as meeting the minimum.
            return manifestList.Where(it => it.ToyType == _activeToy?.GetSdkToy()?.ToyType).FirstOrDefault();
        }
        #endregion
    }
}
