/*
 * Defines the event argument types for display responses and notifications. Each type holds an
 * IResponseStatus plus any values, exposed through properties with private setters that are
 * assigned once in the constructor. Because of that, a handler cannot change them after the event
 * is raised. Constructors do no validation: whatever values and status are passed in are stored as
 * given, including a null status.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    /// <summary>
    /// Carries a 32-bit animation id along with the status. The id is stored exactly as passed,
    /// with no range check.
    /// </summary>
    public sealed class AnimationCompleteAsyncEventArgs : EventArgs
    {
        public UInt32 AnimationId { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public AnimationCompleteAsyncEventArgs(IResponseStatus responseStatus, UInt32 animationId)
        {
            AnimationId = animationId;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds the response status and no other data.
    /// </summary>
    public sealed class ClearDisplayResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public ClearDisplayResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Pairs a ProtectionStatuses value with the status. An enum value with no named member is kept
    /// as is.
    /// </summary>
    public sealed class DisplayProtectionChangedAsyncEventArgs : EventArgs
    {
        public ProtectionStatuses ProtectionStatus { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public DisplayProtectionChangedAsyncEventArgs(IResponseStatus responseStatus, ProtectionStatuses protectionStatus)
        {
            ProtectionStatus = protectionStatus;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds only the response status; no other data is attached.
    /// </summary>
    public sealed class EnableAnimationCompleteAsyncsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableAnimationCompleteAsyncsResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Has the same shape as the class above: a single status property.
    /// </summary>
    public sealed class EnableDisplayProtectionAsyncsResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableDisplayProtectionAsyncsResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// AnimationComplete is a plain bool taken from the constructor argument.
    /// </summary>
    public sealed class GetAnimationCompleteStatusResponseEventArgs : EventArgs
    {
        public bool AnimationComplete { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetAnimationCompleteStatusResponseEventArgs(IResponseStatus responseStatus, bool animationComplete)
        {
            AnimationComplete = animationComplete;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Has the same layout as AnimationCompleteAsyncEventArgs: an unchecked 32-bit id plus the
    /// status.
    /// </summary>
    public sealed class GetAnimationIdResponseEventArgs : EventArgs
    {
        public UInt32 AnimationId { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetAnimationIdResponseEventArgs(IResponseStatus responseStatus, UInt32 animationId)
        {
            AnimationId = animationId;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds three separate one-byte color channels, each 0 to 255, stored in the red, green, blue
    /// order given to the constructor.
    /// </summary>
    public sealed class GetDisplayBackgroundColorResponseEventArgs : EventArgs
    {
        public byte Red { get; private set; }
        public byte Green { get; private set; }
        public byte Blue { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetDisplayBackgroundColorResponseEventArgs(IResponseStatus responseStatus, byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// DrawingDone is stored as given, and nothing here checks it against any other state.
    /// </summary>
    public sealed class GetDisplayDrawStatusResponseEventArgs : EventArgs
    {
        public bool DrawingDone { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetDisplayDrawStatusResponseEventArgs(IResponseStatus responseStatus, bool drawingDone)
        {
            DrawingDone = drawingDone;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds a DisplayModes value with the status. The enum value is not checked against its
    /// defined members.
    /// </summary>
    public sealed class GetDisplayModeResponseEventArgs : EventArgs
    {
        public DisplayModes DisplayMode { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetDisplayModeResponseEventArgs(IResponseStatus responseStatus, DisplayModes displayMode)
        {
            DisplayMode = displayMode;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Has the same two properties as DisplayProtectionChangedAsyncEventArgs: a protection status
    /// plus the response status.
    /// </summary>
    public sealed class GetDisplayProtectionStatusResponseEventArgs : EventArgs
    {
        public ProtectionStatuses ProtectionStatus { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetDisplayProtectionStatusResponseEventArgs(IResponseStatus responseStatus, ProtectionStatuses protectionStatus)
        {
            ProtectionStatus = protectionStatus;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Rotation is a DisplayRotations value kept exactly as passed.
    /// </summary>
    public sealed class GetDisplayRotationResponseEventArgs : EventArgs
    {
        public DisplayRotations Rotation { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetDisplayRotationResponseEventArgs(IResponseStatus responseStatus, DisplayRotations rotation)
        {
            Rotation = rotation;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// SensorMask is a raw 32-bit value; its individual bits are not split out here.
    /// </summary>
    public sealed class GetLiveSensorMaskResponseEventArgs : EventArgs
    {
        public UInt32 SensorMask { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetLiveSensorMaskResponseEventArgs(IResponseStatus responseStatus, UInt32 sensorMask)
        {
            SensorMask = sensorMask;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Uses the same red, green, blue layout as GetDisplayBackgroundColorResponseEventArgs, with
    /// one byte per channel.
    /// </summary>
    public sealed class GetTextColorResponseEventArgs : EventArgs
    {
        public byte Red { get; private set; }
        public byte Green { get; private set; }
        public byte Blue { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public GetTextColorResponseEventArgs(IResponseStatus responseStatus, byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds the status only; no values come with this response.
    /// </summary>
    public sealed class SetAnimationIdAndLoopingResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetAnimationIdAndLoopingResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds the status only, like the other set responses below.
    /// </summary>
    public sealed class SetDisplayColorResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetDisplayColorResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Holds the status only.
    /// </summary>
    public sealed class SetDisplayLiveSensorDataResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetDisplayLiveSensorDataResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// Carries no rotation value, only the status.
    /// </summary>
    public sealed class SetDisplayRotationResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetDisplayRotationResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }

    /// <summary>
    /// SetDisplayTextCommand builds this from a ResponseStatus over the reply's source byte. It
    /// hands the object to the toy's OnSetDisplayTextResponse when the toy implements that
    /// interface.
    /// </summary>
    public sealed class SetDisplayTextResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public SetDisplayTextResponseEventArgs(IResponseStatus responseStatus)
        {
            ResponseStatus = responseStatus;
        }
    }
}
