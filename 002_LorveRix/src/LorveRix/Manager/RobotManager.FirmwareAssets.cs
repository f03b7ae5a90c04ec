/*
 * Picks the firmware files to send to the connected robot from a firmware manifest. For each of
 * four images (ST, Nordic, BoltPlus, V1), it finds the matching manifest entry by path and asks
 * FetchUpdatedFirmwareAsset for an updated asset. When an image comes back, its companion files
 * are queued after it and stamped with that image's version. The method reads the shared
 * _activeToy field and only returns the list; it sends nothing itself.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Connectivity;
using Newtonsoft.Json;
using LorveRix.Helpers;
using LorveRix.Robot;
using LorveRix.StateMachine;
using Sytavan.Edu.Helper;
using Sytavan.SDK.Robot.Convenience.UWP.Firmware;
using Stateless;
using Windows.Networking.Connectivity;

namespace LorveRix.Manager
{
    public partial class RobotManager
    {
        /// <summary>
        /// Builds the list of firmware files to send to the active robot. Returns an empty list
        /// when no robot is active, or when the robot is not a SytavanEduBoltPlus and forceUpdate
        /// is false.
        /// </summary>
        private async Task<List<FirmwareAsset>> GetFirmwareAssetsNeedingUpdate(bool forceUpdate, FirmwareManifest manifest, FirmwareAsset robotStImage, FirmwareAsset robotNordicImage, FirmwareAsset robotBoltplusImage, FirmwareAsset robotV1Image)
        {
            // The list is never null. Callers get an empty list both on error and when nothing
            // needs updating.
            List<FirmwareAsset> firmwareAssets = new List<FirmwareAsset>();
            if (_activeToy == null)
            {
                // A missing robot is logged and treated as nothing to update, rather than thrown.
                Logger.Instance.Error($"In RobotManagerFirmware GetFirmwareAssetsNeedingUpdate with activeToy = null");
                return firmwareAssets;
            }
            
            // forceUpdate lets robots other than SytavanEduBoltPlus still build a full list.
            if (_activeToy is SytavanEduBoltPlus || forceUpdate)
            {
                // The null-conditionals make each lookup null when the manifest or its Files is
                // null, and FirstOrDefault also gives null when no entry matches. If two entries
                // share a path, the first one wins.
                FirmwareAsset v1BinImage = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.V1BinPath.Value).FirstOrDefault();
                FirmwareAsset stBinImage = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.StBinPath.Value).FirstOrDefault();
                FirmwareAsset stMetadata = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.StMetadataPath.Value).FirstOrDefault();
                FirmwareAsset nordicBinImage = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.NordicBinPath.Value).FirstOrDefault();
                FirmwareAsset nordicDat = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.NordicDatPath.Value).FirstOrDefault();
                FirmwareAsset nordicMetadata = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.NordicMetadataPath.Value).FirstOrDefault();
                FirmwareAsset boltPlusImage = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.BoltPlusImagePath.Value).FirstOrDefault();
                FirmwareAsset boltPlusCrc = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.BoltPlusCRCTablePath.Value).FirstOrDefault();
                FirmwareAsset boltPlusManifestHeader = manifest?.Files?.Where(file => file.Path.Value == FirmwareUpdatePath.BoltPlusManifestHeaderPath.Value).FirstOrDefault();

                // The manifest entry, which may be null, and the robot's current image go in
                // together with the force flag. A null result means this image is skipped along
                // with all of its companion files.
                var liveStImageFirmware = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.StBinPath, stBinImage, robotStImage, forceUpdate);
                if (liveStImageFirmware != null)
                {
                    firmwareAssets.Add(liveStImageFirmware);

                    if (stMetadata != null)
                    {
                        // The companion reuses the manifest entry's path but takes the version of
                        // the image just fetched, so the metadata always matches that image. The
                        // remaining constructor arguments are fixed literals.
                        firmwareAssets.Add(new FirmwareAsset(stMetadata.Path, liveStImageFirmware.Version, "local", false, "0.0.0"));
                    }
                }

                // The Nordic image has two companions, metadata and then the dat file. Each is
                // added only when the manifest lists it.
                var liveNordImageFirmware = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.NordicBinPath, nordicBinImage, robotNordicImage, forceUpdate);
                if (liveNordImageFirmware != null)
                {
                    firmwareAssets.Add(liveNordImageFirmware);

                    if (nordicMetadata != null)
                    {
                        firmwareAssets.Add(new FirmwareAsset(nordicMetadata.Path, liveNordImageFirmware.Version, "local", false, "0.0.0"));
                    }

                    if (nordicDat != null)
                    {
                        firmwareAssets.Add(new FirmwareAsset(nordicDat.Path, liveNordImageFirmware.Version, "local", false, "0.0.0"));
                    }
                }

                // The BoltPlus image is followed by its manifest header and then its CRC table,
                // using the same version-stamping as the other companions.
                var liveBoltPlusImageFirmware = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.BoltPlusImagePath, boltPlusImage, robotBoltplusImage, forceUpdate);
                if (liveBoltPlusImageFirmware != null)
                {
                    firmwareAssets.Add(liveBoltPlusImageFirmware);

                    if (boltPlusManifestHeader != null)
                    {
                        firmwareAssets.Add(new FirmwareAsset(boltPlusManifestHeader.Path, liveBoltPlusImageFirmware.Version, "local", false, "0.0.0"));
                    }

                    if (boltPlusCrc != null)
                    {
                        firmwareAssets.Add(new FirmwareAsset(boltPlusCrc.Path, liveBoltPlusImageFirmware.Version, "local", false, "0.0.0"));
                    }
                }

                // The V1 image has no companion files.
                var liveV1BinImageFirmware = await FetchUpdatedFirmwareAsset(FirmwareUpdatePath.V1BinPath, v1BinImage, robotV1Image, forceUpdate);
                if (liveV1BinImageFirmware != null)
                {
                    firmwareAssets.Add(liveV1BinImageFirmware);
                }
            }
            // The list order is ST, ST metadata, Nordic, Nordic metadata, Nordic dat, BoltPlus,
            // header, CRC, V1, with any absent entries left out.
            return firmwareAssets;
        }
    }
}
