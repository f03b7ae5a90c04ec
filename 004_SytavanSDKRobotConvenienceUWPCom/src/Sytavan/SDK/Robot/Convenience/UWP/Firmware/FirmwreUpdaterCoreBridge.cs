/*
 * Static bridge that offers start and end calls for the firmware updater core, sends parsed
 * sistrs, and raises an event for received sistr strings.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    internal static class FirmwreUpdaterCoreBridge
    {
        /// <summary>
        /// Takes one string, the same signature as HandleSistrReceived.
        /// </summary>
        private delegate void FWUSistrReceivedCallback( string sistr );

        private static bool                  _initialized;

        /// <summary>
        /// The event is static, so handlers stay attached until removed.
        /// </summary>
        public static event EventHandler<ReceivedSistrEventArgs> SistrReceived;

        public static void InitFirmwareUpdaterCore()
        {
        }

        public static void FinalFirmwareUpdaterCore()
        {
        }

        public static void SendSistr( IParsedSistr sistr )
        {
        }

        private static void HandleSistrReceived( string sistr )
        {
        }

    }
}
