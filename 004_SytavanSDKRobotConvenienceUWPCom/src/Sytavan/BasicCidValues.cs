using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// v1 device ids.
    /// </summary>
    internal static class DidValues
    {
        public const byte SytavanBasic = 0x02;
    }

    /// <summary>
    /// v1 command ids of the Sytavan device (DidValues.SytavanBasic). Boost (0x31) and
    /// ConfigureCollisionDetection (0x12) are written in their files; the rest are chosen here.
    /// </summary>
    internal static class BasicCidValues
    {
        public const byte SetRotationYawAngle = 0x01;
        public const byte SetStabilization = 0x02;
        public const byte SetRotationRate = 0x03;
        public const byte GetChassisId = 0x07;
        public const byte GetSku = 0x08;
        public const byte SelfLevel = 0x09;
        public const byte SetDataStreaming = 0x11;
        public const byte ConfigureLocator = 0x13;
        public const byte GetTemperature = 0x16;
        public const byte SetMainLed = 0x20;
        public const byte SetBackLedBrightness = 0x21;
        public const byte Roll = 0x30;
        public const byte SetRawMotorValues = 0x33;
        public const byte SetMotionTimeout = 0x34;
        public const byte SetOptionFlags = 0x35;
        public const byte GetOptionFlags = 0x36;
        public const byte SetTemporaryOptionFlags = 0x37;
        public const byte GetTemporaryOptionFlags = 0x38;
    }

    /// <summary>
    /// Option flag bits of Set/Get Persistent and Temporary Options (a big-endian uint).
    /// </summary>
    [Flags]
    public enum FeatureSettings : uint
    {
        DisableSleepInCharger = 0x01,
        EnableVectorDrive = 0x02,
        DisableSelfLevelInCharger = 0x04,
        EnableTailLightAlwaysOn = 0x08,
        EnableMotionTimeout = 0x10,
        EnableGyroMaxNotify = 0x20,
        EnableFullSpeed = 0x40
    }
}
