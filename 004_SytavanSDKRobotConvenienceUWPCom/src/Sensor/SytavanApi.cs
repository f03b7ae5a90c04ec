/*
 * Byte constants that address the v2 sensor device: one device id, one target id, and the command
 * ids used with them. A caller pairs DeviceIds.Sensor with one CommandIds.Sensor value, and
 * APIBridge.SendCommand takes these as separate did and cid bytes along with the target byte.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// Ids of the v2 sensor device. No file gives them; they are chosen here, distinct within the device.
    /// </summary>
    internal static class SytavanApi
    {
        /// <summary>
        /// This is the device id for every command in CommandIds.Sensor, so a command id is only
        /// meaningful together with it.
        /// </summary>
        internal static class DeviceIds
        {
            public const byte Sensor = 0x18;
        }

        internal static class TargetIds
        {
            /// <summary>
            /// This is passed as the target byte of a command, and 0xFF is the top of the byte
            /// range.
            /// </summary>
            public const byte AllTargets = 0xFF;
        }

        internal static class CommandIds
        {
            /// <summary>
            /// The ids run consecutively from 0x00 to 0x32 with no gaps or repeats, so a new
            /// command must keep them distinct, for example by taking 0x33. StopStreamingService
            /// shares 0x18 with DeviceIds.Sensor, but device and command ids travel in separate
            /// bytes.
            /// </summary>
            internal static class Sensor
            {
                /// <summary>
                /// Many names come in pairs: an Enable...Notify command and its matching ...Notify
                /// id, such as EnableGyroMaxNotify 0x0E and GyroMaxNotify 0x0F. Changing one value
                /// does not move its partner.
                /// </summary>
                public const byte AccelerometerActivityNotify = 0x00;
                public const byte ClearStreamingService = 0x01;
                public const byte CollisionDetectedNotify = 0x02;
                public const byte ColorDetectionNotify = 0x03;
                public const byte ConfigureCollisionDetection = 0x04;
                public const byte ConfigureCollisionThreshold = 0x05;
                public const byte ConfigureSensitivityBasedCollisionDetection = 0x06;
                public const byte ConfigureStreamingService = 0x07;
                public const byte EnableAccelerometerActivityNotify = 0x08;
                public const byte SetSensorStreamingMask = 0x09;
                public const byte GetSensorStreamingMask = 0x0A;
                public const byte SensorStreamingDataNotify = 0x0B;
                public const byte SetExtendedSensorStreamingMask = 0x0C;
                public const byte GetExtendedSensorStreamingMask = 0x0D;
                public const byte EnableGyroMaxNotify = 0x0E;
                public const byte GyroMaxNotify = 0x0F;
                public const byte ResetLocatorXAndY = 0x10;
                public const byte SetLocatorFlags = 0x11;
                public const byte SetAccelerometerActivityThreshold = 0x12;
                public const byte SetGyroActivityThreshold = 0x13;
                public const byte EnableGyroActivityNotify = 0x14;
                public const byte GyroActivityNotify = 0x15;
                public const byte GetRgbcSensorValues = 0x16;
                public const byte StartStreamingService = 0x17;
                public const byte StopStreamingService = 0x18;
                public const byte StreamingServiceDataNotify = 0x19;
                public const byte MagnetometerCalibrateToNorth = 0x1A;
                public const byte MagnetometerNorthYawNotify = 0x1B;
                public const byte EnableRobotInfraredMessageNotify = 0x1C;
                public const byte RobotToRobotInfraredMessageReceivedNotify = 0x1D;
                public const byte SendInfraredMessage = 0x1E;
                public const byte EnableSensitivityBasedCollisionDetectionNotify = 0x1F;
                public const byte SensitivityBasedCollisionDetectedNotify = 0x20;
                public const byte EnableMotorCurrentNotify = 0x21;
                public const byte MotorCurrentNotify = 0x22;
                public const byte EnableMotorThermalProtectionStatusNotify = 0x23;
                public const byte MotorThermalProtectionStatusNotify = 0x24;
                public const byte GetMotorTemperature = 0x25;
                public const byte GetMotorThermalProtectionStatus = 0x26;
                public const byte EnableColorDetection = 0x27;
                public const byte EnableColorDetectionNotify = 0x28;
                public const byte GetAmbientLightSensorValue = 0x29;
                public const byte EnableCollisionDetectedNotify = 0x2A;
                public const byte GetCurrentDetectedColorReading = 0x2B;
                public const byte StartRobotToRobotInfraredBroadcasting = 0x2C;
                public const byte StopRobotToRobotInfraredBroadcasting = 0x2D;
                public const byte StartRobotToRobotInfraredFollowing = 0x2E;
                public const byte StopRobotToRobotInfraredFollowing = 0x2F;
                public const byte StartRobotToRobotInfraredEvading = 0x30;
                public const byte StopRobotToRobotInfraredEvading = 0x31;
                public const byte ListenForRobotToRobotInfraredMessage = 0x32;
            }
        }
    }
}
