/*
 * Holds a firmware file's three version numbers and its update path, compared numerically field by
 * field.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    /// <summary>
    /// Major.Minor.Revision of a firmware file, ordered field by field.
    /// </summary>
    public sealed class FirmwareVersion : IComparable<FirmwareVersion>
    {
        public int Major { get; }
        public int Minor { get; }
        public int Revision { get; }
        public FirmwareUpdatePath Path { get; }

        public FirmwareVersion(int major, int minor, int revision, FirmwareUpdatePath path)
        {
            Major = major;
            Minor = minor;
            Revision = revision;
            Path = path;
        }

        public int CompareTo(FirmwareVersion other)
        {
            // Null sorts before any version.
            if (other == null)
                return 1;
            // Fields compare as integers, not text: 1.10.0 against 1.9.5 stops at Minor, 10 > 9,
            // and is greater. Path takes no part in comparison or in ToString.
            if (Major != other.Major)
                return Major.CompareTo(other.Major);
            if (Minor != other.Minor)
                return Minor.CompareTo(other.Minor);
            return Revision.CompareTo(other.Revision);
        }

        public override string ToString()
        {
            return Major + "." + Minor + "." + Revision;
        }
    }
}
