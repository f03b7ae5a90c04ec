/*
 * Immutable event payloads for power replies and notifications. Each one pairs an IResponseStatus
 * with the values decoded for one command. Every property has a private setter and is assigned
 * only in the constructor, so a handler that receives one of these objects sees values that cannot
 * change afterwards. The constructors store their arguments as given, with no range, order or null
 * checks. The set-calibration, sleep, wake and will-sleep classes carry only the status, since no
 * data fields are defined for them here.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Carries the reading as the unsigned 32-bit integer it was constructed with. No scaling
    /// happens here, unlike GetBatteryVoltageInVoltsResponseEventArgs, which holds a float.
    /// </summary>
    public sealed class GetBatteryAdcReadingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Every class in this file exposes the status under this same property name and type, so
        /// code handling several of these events can read it uniformly.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }
        public System.UInt32 Value { get; private set; }

        public GetBatteryAdcReadingResponseEventArgs(IResponseStatus responseStatus, System.UInt32 value)
        {
            ResponseStatus = responseStatus;
            Value = value;
        }
    }

    public sealed class GetBatteryCalibrationSlopeAndInterceptResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        /// <summary>
        /// Stored next to Slope and Intercept without being checked against them. The constructor
        /// accepts any slope and intercept whether this is true or false, so a reader has to look
        /// at this flag to tell usable calibration values apart.
        /// </summary>
        public bool IsValid { get; private set; }
        public float Slope { get; private set; }
        public float Intercept { get; private set; }

        public GetBatteryCalibrationSlopeAndInterceptResponseEventArgs(IResponseStatus responseStatus, bool isValid, float slope, float intercept)
        {
            ResponseStatus = responseStatus;
            IsValid = isValid;
            Slope = slope;
            Intercept = intercept;
        }
    }

    public sealed class GetBatteryPercentageResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        /// <summary>
        /// A byte holds 0 to 255 and the constructor does not clamp it, so a value above 100 is
        /// passed through unchanged.
        /// </summary>
        public byte Percent { get; private set; }

        public GetBatteryPercentageResponseEventArgs(IResponseStatus responseStatus, byte percent)
        {
            ResponseStatus = responseStatus;
            Percent = percent;
        }
    }

    public sealed class GetBatteryStateResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        /// <summary>
        /// Holds whatever BatteryStates value the caller passes. A C# enum field can also hold
        /// values outside its named members, and nothing here rejects them.
        /// </summary>
        public BatteryStates RecState { get; private set; }

        public GetBatteryStateResponseEventArgs(IResponseStatus responseStatus, BatteryStates recState)
        {
            ResponseStatus = responseStatus;
            RecState = recState;
        }
    }

    public sealed class GetBatteryVoltageInVoltsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        /// <summary>
        /// A float, unlike the UInt16 Voltage in GetBatteryVoltageResponseEventArgs; the two
        /// classes are separate and neither converts into the other.
        /// </summary>
        public float CorrespondingVoltage { get; private set; }

        public GetBatteryVoltageInVoltsResponseEventArgs(IResponseStatus responseStatus, float correspondingVoltage)
        {
            ResponseStatus = responseStatus;
            CorrespondingVoltage = correspondingVoltage;
        }
    }

    public sealed class GetBatteryVoltageResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        /// <summary>
        /// Unsigned 16-bit, so the range is 0 to 65535; no conversion to a float happens in this
        /// class.
        /// </summary>
        public System.UInt16 Voltage { get; private set; }

        public GetBatteryVoltageResponseEventArgs(IResponseStatus responseStatus, System.UInt16 voltage)
        {
            ResponseStatus = responseStatus;
            Voltage = voltage;
        }
    }

    public sealed class GetBatteryVoltageStateResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public BatteryVoltageStates BatteryVoltageState { get; private set; }

        public GetBatteryVoltageStateResponseEventArgs(IResponseStatus responseStatus, BatteryVoltageStates batteryVoltageState)
        {
            ResponseStatus = responseStatus;
            BatteryVoltageState = batteryVoltageState;
        }
    }

    /// <summary>
    /// Carries three float levels. The constructor does not check that they are in any particular
    /// order relative to one another.
    /// </summary>
    public sealed class GetBatteryVoltageStateThresholdsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public float BatteryWarningLevel { get; private set; }
        public float BatteryLowLevel { get; private set; }
        public float BatteryCriticalLevel { get; private set; }

        public GetBatteryVoltageStateThresholdsResponseEventArgs(IResponseStatus responseStatus, float batteryWarningLevel, float batteryLowLevel, float batteryCriticalLevel)
        {
            ResponseStatus = responseStatus;
            BatteryWarningLevel = batteryWarningLevel;
            BatteryLowLevel = batteryLowLevel;
            BatteryCriticalLevel = batteryCriticalLevel;
        }
    }

    /// <summary>
    /// ChargeState is an enum and, as with RecState, values outside the named ChargerStates members
    /// are stored without complaint.
    /// </summary>
    public sealed class GetChargerStateResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public ChargerStates ChargeState { get; private set; }

        public GetChargerStateResponseEventArgs(IResponseStatus responseStatus, ChargerStates chargeState)
        {
            ResponseStatus = responseStatus;
            ChargeState = chargeState;
        }
    }

    public sealed class GetCurrentSenseAmplifierCurrentResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public float AmplifierCurrent { get; private set; }

        public GetCurrentSenseAmplifierCurrentResponseEventArgs(IResponseStatus responseStatus, float amplifierCurrent)
        {
            ResponseStatus = responseStatus;
            AmplifierCurrent = amplifierCurrent;
        }
    }

    public sealed class GetEfuseFaultStatusResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        /// <summary>
        /// Despite the Is prefix this is a byte, not a bool. It holds the faultStatus argument
        /// unchanged, so any value from 0 to 255 can appear.
        /// </summary>
        public byte IsFaultPresent { get; private set; }

        public GetEfuseFaultStatusResponseEventArgs(IResponseStatus responseStatus, byte faultStatus)
        {
            ResponseStatus = responseStatus;
            IsFaultPresent = faultStatus;
        }
    }

    /// <summary>
    /// Acknowledgement only: the set operation returns no values, so the status is the whole
    /// payload.
    /// </summary>
    public sealed class SetBatteryCalibrationSlopeAndInterceptResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetBatteryCalibrationSlopeAndInterceptResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class SleepResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SleepResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class WakeResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public WakeResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Built for a notification rather than a reply, yet it still carries an IResponseStatus, so
    /// handlers can treat it like the response classes above.
    /// </summary>
    public sealed class WillSleepNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public WillSleepNotifyEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
