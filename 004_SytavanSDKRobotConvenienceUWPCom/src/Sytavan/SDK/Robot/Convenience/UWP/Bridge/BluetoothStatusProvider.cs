namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    using Sytavan.SDK.Robot.Convenience.UWP.Logger;
    using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides the device's bluetooth status.
    /// </summary>
    public static class BluetoothStatusProvider
    {

        /// <summary>
        /// Raised when a new bluetooth status is received.
        /// </summary>
        public static event EventHandler<BluetoothStatusEventArgs> BluetoothStatusUpdated;

        /// <summary>
        /// Requests the current bluetooth status.
        /// </summary>
        /// <returns>The request task.</returns>
        public static async Task RequestBluetoothStatus()
        {
            // Subscribes on every request, so repeated requests add further handlers and each
            // reply then raises the event once per subscription.
            SdkLogger.Instance.Debug("Requesting Bluetooth Status");
            NativeBridge.ReceivedSistr += NativeBridge_ReceivedSistr;
            await NativeBridge.SendSistrAsync(SistrFactory.MakeSistr('b', "getbthstate", null));
        }

        /// <summary>
        /// Processes a sistr and raises events if appropriate.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The sistr event args.</param>
        private static void NativeBridge_ReceivedSistr(object sender, ReceivedSistrEventArgs e)
        {
            // Replies for other names share the same bridge event and are ignored here.
            if (e.Sistr.Name != "getbthstate")
            {
                //We don't understand this sistr.
                return;
            }

            SdkLogger.Instance.Debug("NativeBridge_ReceivedSistr Result: " + e.Sistr.DataDictionary["state"]);
            // Only the exact value "on" counts as enabled; any other state, including different
            // casing, reads as off.
            bool isBluetoothEnabled = (e.Sistr.DataDictionary["state"] == "on");
            BluetoothStatusUpdated?.Invoke(sender, new BluetoothStatusEventArgs(isBluetoothEnabled));
        }
    }
}
