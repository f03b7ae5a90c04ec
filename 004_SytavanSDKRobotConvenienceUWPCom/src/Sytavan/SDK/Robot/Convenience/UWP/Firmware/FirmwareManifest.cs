/*
 * Pairs a toy type with its list of firmware assets; both properties are settable, and Files stays
 * null until a caller assigns it.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    public class FirmwareManifest
    {
        public ToyTypes ToyType { get; set; }
        public List<FirmwareAsset> Files { get; set; }

        public FirmwareManifest()
        {
        }
    }
}
