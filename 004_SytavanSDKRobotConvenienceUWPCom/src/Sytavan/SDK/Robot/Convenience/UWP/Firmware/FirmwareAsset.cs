/*
 * Describes one firmware file for an update and decides whether it must or may replace another
 * asset. GetFirmwareVersion turns a dotted version string into a FirmwareVersion tagged with the
 * asset's Path, and the other methods build on it. CompareTo orders assets by their plain Version.
 * IsRequiredUpdateFromVersion compares either Version or the optional-update threshold against the
 * other asset. IsOptionalUpdateFromVersion is true only when the asset is newer but not required.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    public class FirmwareAsset : IComparable
    {
        public static readonly string PATH = "path";
        public static readonly string VERSION = "version";
        public static readonly string FILENAME = "filename";
        public static readonly string IS_METADATA = "isMetadata";
        public static readonly string MIN_VERSION = "minVersion";

        public string Version { get; private set; }
        public string MinVersion { get; private set; }
        public FirmwareUpdatePath Path { get; private set; }
        public string Filename { get; private set; }
        public bool IsMetadata { get; private set; }
        public string VersionAtWhichUpdateIsOptional { get; private set; }

        public FirmwareAsset(FirmwareUpdatePath path, string version = "0.0.0", string filename = "local", bool isMetadata = false, string minVersion = "0.0.0", string versionAtWhichUpdateIsOptional = null)
        {
            Path = path;
            Version = version;
            Filename = filename;
            IsMetadata = isMetadata;
            MinVersion = minVersion;
            VersionAtWhichUpdateIsOptional = versionAtWhichUpdateIsOptional;
        }

        /// <summary>
        /// Parses up to three dot-separated integers, filling missing parts with 0 and ignoring any
        /// beyond the third, so "2.5" gives 2.5.0. An empty or null Version yields 0.0.0 even when
        /// the threshold is requested. With the flag set, the threshold string replaces Version
        /// only when it is non-null. int.Parse throws on a non-numeric part such as "2.x".
        /// </summary>
        public FirmwareVersion GetFirmwareVersion(bool getMinOptionalUpdateVersion = false)
        {
            if (string.IsNullOrEmpty(Version))
                return new FirmwareVersion(0, 0, 0, Path);

            var versionArray = Version.Split(".");
            if (getMinOptionalUpdateVersion && VersionAtWhichUpdateIsOptional != null)
                versionArray = VersionAtWhichUpdateIsOptional.Split(".");
            if (versionArray.Length == 1)
                return new FirmwareVersion(int.Parse(versionArray[0]), 0, 0, Path);
            if (versionArray.Length == 2)
                return new FirmwareVersion(int.Parse(versionArray[0]), int.Parse(versionArray[1]), 0, Path);

            return new FirmwareVersion(int.Parse(versionArray[0]), int.Parse(versionArray[1]), int.Parse(versionArray[2]), Path);
        }

        /// <summary>
        /// The flag picks the left-hand version: when it is false, the optional-update threshold is
        /// compared instead of Version. For example, Version 3.0.0 with threshold 2.0.0 and the
        /// flag false compares 2.0.0 against the other asset's plain version.
        /// </summary>
        public bool IsRequiredUpdateFromVersion(FirmwareAsset versionToCompare, bool embeddedAndRemoteVersionsAreTheSame)
        {
            // embeddedAndRemoteVersionsAreTheSame is to be evaluated on the same device (the one upgrading the toy)
            return GetFirmwareVersion(!embeddedAndRemoteVersionsAreTheSame).CompareTo(versionToCompare.GetFirmwareVersion()) > 0;
        }

        /// <summary>
        /// Needs both that the update is not required and that this asset's plain Version, not the
        /// threshold, orders after the other asset's Version.
        /// </summary>
        public bool IsOptionalUpdateFromVersion(FirmwareAsset versionToCompare, bool embeddedAndRemoteVersionsAreTheSame)
        {
            // embeddedAndRemoteVersionsAreTheSame is to be evaluated on the same device (the one upgrading the toy)
            return !IsRequiredUpdateFromVersion(versionToCompare, embeddedAndRemoteVersionsAreTheSame) && CompareTo(versionToCompare) > 0;
        }

        /// <summary>
        /// A null argument counts as smaller, so the result is 1. Any argument that is not a
        /// FirmwareAsset throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            var otherFirmwareAsset = obj as FirmwareAsset;
            if (otherFirmwareAsset != null)
                return GetFirmwareVersion().CompareTo(otherFirmwareAsset.GetFirmwareVersion());
            throw new ArgumentException("Object is not a FirmwareAsset");
        }
    }
}
