/*
 * Event data that records whether Bluetooth was reported enabled; the flag is fixed at
 * construction.
 */
using System;
namespace Sytavan.SDK.Robot.Convenience.UWP
{
    public sealed class BluetoothStatusEventArgs : EventArgs
    {
        public BluetoothStatusEventArgs(bool enabled)
        {
            BluetoothEnabled = enabled;
        }

        public bool BluetoothEnabled { get; private set; }
    }
}
