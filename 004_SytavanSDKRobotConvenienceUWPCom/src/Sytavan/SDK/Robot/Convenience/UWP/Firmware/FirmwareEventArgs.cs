/*
 * Two event payloads, each with one value set by its constructor and read-only to callers: a float
 * firmware progress, and whether Bluetooth is enabled.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware.Events
{
    public sealed class FirmwareProgressEventArgs : EventArgs
    {
        public float Progress { get; private set; }

        public FirmwareProgressEventArgs(float progress)
        {
            Progress = progress;
        }
    }

    public sealed class FirmwareBluetoothStateEventArgs : EventArgs
    {
        public bool IsEnabled { get; private set; }

        public FirmwareBluetoothStateEventArgs(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }
    }
}
