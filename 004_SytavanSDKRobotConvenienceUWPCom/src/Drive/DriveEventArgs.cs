/*
 * Carries drive command results and drive notifications to event handlers. Every class is a sealed
 * EventArgs holding the IResponseStatus built from a reply's source byte. Some classes also hold
 * values parsed from the reply body. Constructors store their arguments as given, with no null or
 * range checks. The private setters mean nothing outside a class can change its values after
 * construction.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    public sealed class DriveDistanceAtYawNormalizedResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor; with a private setter, a handler can read the status but
        /// not replace it.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        public DriveDistanceAtYawNormalizedResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class DriveRcNormalizedResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DriveRcNormalizedResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class DriveTankNormalizedResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DriveTankNormalizedResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class DriveTimeAtYawNormalizedResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DriveTimeAtYawNormalizedResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class DriveToPositionNormalizedResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DriveToPositionNormalizedResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class DriveWithHeadingResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public DriveWithHeadingResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds only the status. Its companion, EnableMotorStallNotifyResponseEventArgs, is the one
    /// the shown stall command builds.
    /// </summary>
    public sealed class EnableMotorFaultNotifyResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableMotorFaultNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Built by EnableMotorStallNotifyCommand when the 0x25 acknowledgement arrives. It records
    /// only that a reply came from the source in ResponseStatus, not whether stall reports are now
    /// on.
    /// </summary>
    public sealed class EnableMotorStallNotifyResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableMotorStallNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class GenericRawMotorResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public GenericRawMotorResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// ControlSystemId is the first reply byte cast to the enum, so it may hold a value with no
    /// named member.
    /// </summary>
    public sealed class GetActiveControlSystemIdResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ControlSystemIds ControlSystemId { get; private set; }

        public GetActiveControlSystemIdResponseEventArgs(IResponseStatus responseStatus, ControlSystemIds controlSystemId)
        {
            ResponseStatus = responseStatus;
            ControlSystemId = controlSystemId;
        }
    }

    public sealed class GetComponentParametersResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public GetComponentParametersResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class GetDriveTargetSlewParametersResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public GetDriveTargetSlewParametersResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// IsFault is true when the 0x29 reply's first byte is nonzero; for example, 0x01 gives true
    /// and 0x00 gives false.
    /// </summary>
    public sealed class GetMotorFaultStateResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public bool IsFault { get; private set; }

        public GetMotorFaultStateResponseEventArgs(IResponseStatus responseStatus, bool isFault)
        {
            ResponseStatus = responseStatus;
            IsFault = isFault;
        }
    }

    /// <summary>
    /// Has the same shape and parse as the query result above. It is raised by the 0x28
    /// notification, which arrives without a request.
    /// </summary>
    public sealed class MotorFaultNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public bool IsFault { get; private set; }

        public MotorFaultNotifyEventArgs(IResponseStatus responseStatus, bool isFault)
        {
            ResponseStatus = responseStatus;
            IsFault = isFault;
        }
    }

    /// <summary>
    /// Filled from a notification of at least two bytes: MotorIndex from byte 0 and IsTriggered
    /// from byte 1 being nonzero. For example, [1, 0] gives the MotorIndexes value 1 with
    /// IsTriggered false.
    /// </summary>
    public sealed class MotorStallNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }
        public MotorIndexes MotorIndex { get; private set; }
        public bool IsTriggered { get; private set; }

        public MotorStallNotifyEventArgs(IResponseStatus responseStatus, MotorIndexes motorIndex, bool isTriggered)
        {
            ResponseStatus = responseStatus;
            MotorIndex = motorIndex;
            IsTriggered = isTriggered;
        }
    }

    /// <summary>
    /// Raised on the 0x4D notification. Its body is not read, so the status is all this class
    /// holds.
    /// </summary>
    public sealed class ReachedEndDriveForTimeAsyncEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ReachedEndDriveForTimeAsyncEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// The counterpart for the 0x4A notification, likewise holding only the status.
    /// </summary>
    public sealed class ReachedEndDriveToDistanceAsyncEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ReachedEndDriveToDistanceAsyncEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Created for the 0x06 acknowledgement of ResetYaw. The reply body is not read.
    /// </summary>
    public sealed class ResetYawResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ResetYawResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class RobotHasStoppedNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public RobotHasStoppedNotifyEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class SetComponentParametersResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetComponentParametersResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class SetCustomControlSystemTimeoutResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetCustomControlSystemTimeoutResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class SetDefaultControlSystemForTypeResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetDefaultControlSystemForTypeResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class SetDriveTargetSlewParametersResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetDriveTargetSlewParametersResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class StopWithCustomDecelerationAndStabilizationResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public StopWithCustomDecelerationAndStabilizationResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Created when the 0x3C reply to StopWithCustomDeceleration arrives. The rate that was sent is
    /// not echoed back here.
    /// </summary>
    public sealed class StopWithCustomDecelerationResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public StopWithCustomDecelerationResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class StopWithDefaultDecelerationAndStabilizationResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public StopWithDefaultDecelerationAndStabilizationResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class StopWithDefaultDecelerationResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public StopWithDefaultDecelerationResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    public sealed class XyPositionDriveResultNotifyEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public XyPositionDriveResultNotifyEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
