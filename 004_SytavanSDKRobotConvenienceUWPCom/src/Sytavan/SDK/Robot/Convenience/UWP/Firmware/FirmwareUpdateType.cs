/*
 * Names updater types by string. Each static property returns a fresh instance whose Value is the
 * text sent as the create message's type field.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Firmware
{
    /// <summary>
    /// String-valued updater type; its Value is sent as the type field of the create message.
    /// </summary>
    public sealed class FirmwareUpdateType
    {
        private FirmwareUpdateType(String value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Every read builds a new object, and Equals is not overridden. Two reads of Classic are
        /// therefore unequal references, so compare Value instead; changing Value on one instance
        /// leaves later reads unaffected.
        /// </summary>
        public static FirmwareUpdateType Classic { get { return new FirmwareUpdateType("classic"); } }
        public static FirmwareUpdateType V1 { get { return new FirmwareUpdateType("v1robot"); } }
        public static FirmwareUpdateType VD1 { get { return new FirmwareUpdateType("vd1"); } }
        public static FirmwareUpdateType Mini { get { return new FirmwareUpdateType("mini"); } }
        public static FirmwareUpdateType Bolt { get { return new FirmwareUpdateType("bolt"); } }
        public static FirmwareUpdateType BoltPlus { get { return new FirmwareUpdateType("lmq"); } }
        public static FirmwareUpdateType RVR { get { return new FirmwareUpdateType("rvr"); } }
        public static FirmwareUpdateType Hugo { get { return new FirmwareUpdateType("hugo"); } }
        public static FirmwareUpdateType Unknown { get { return new FirmwareUpdateType("unknown"); } }

        public string Value { get; set; }
    }
}
