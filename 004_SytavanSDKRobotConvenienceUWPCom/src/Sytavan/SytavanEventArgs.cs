using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
  /// <summary>
  /// Class used to pass the incoming GetTemporaryOptions response to consumers.
  /// </summary>
  public sealed class GetTemporaryOptionsResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Each flag is fixed at construction and only readable afterwards, so one instance always
    /// describes a single response as received.
    /// </summary>
    public bool DisableSleepInCharger { get; private set; }
    public bool EnableVectorDrive { get; private set; }
    public bool DisableSelfLevelInCharger { get; private set; }
    public bool EnableTailLightAlwaysOn { get; private set; }
    public bool EnableMotionTimeout { get; private set; }
    public bool EnableGyroMaxNotify { get; private set; }
    /// <summary>
    /// False means speed values are percentages and true means millimetres per second, as the
    /// constructor documentation states.
    /// </summary>
    public bool EnableFullSpeed { get; private set; }

    /// <summary>
    /// Status of the response as built by the command handler from the source byte, kept apart from
    /// the option flags.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="disableSleepInCharger">
    /// Tells whether sleeping while in the charger is disabled or not after setting temporary options.
    /// Command documentation uses the term "disableSleepInDock" for this setting.
    /// </param>
    /// <param name="enableVectorDrive">
    /// Tells whether vector drive is enabled or not after setting temporary options.
    /// Command documentation uses the term "vectorDrive" for this setting.
    /// </param>
    /// <param name="disableSelfLevelInCharger">
    /// Tells whether self leveling in the charger is disabled or not after setting temporary options.
    /// Command documentation uses the term "disableSelfLevelInDock" for this setting.
    /// </param>
    /// <param name="enableTailLightAlwaysOn">
    /// Tells whether taillight always on is enabled or not after setting temporary options.
    /// </param>
    /// <param name="enableMotionTimeout">
    /// Tells whether motion timeout is enabled or not after setting temporary options.
    /// Command documentation uses the term "motionTimeout" for this setting.
    /// </param>
    /// <param name="enableGyroMaxNotify">
    /// Tells whether gyro max notification is enabled or not after setting temporary options.
    /// Command documentation uses the term "gyroMaxAsync" for this setting.
    /// </param>
    /// <param name="enableFullSpeed">
    /// Tells whether speed is in percentage (0) or mm/sec (1) after setting temporary options.
    /// Command documentation uses the term "fullSpeed" for this setting.
    /// Command documentation for speed settings also uses the term "sytavan speed" to describe
    /// this configuration.
    /// </param>
    public GetTemporaryOptionsResponseEventArgs(IResponseStatus responseStatus, bool disableSleepInCharger, bool enableVectorDrive,
			bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
			bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
    {
      // The constructor takes the status first, but it is assigned last here; the order has no
      // effect because every assignment is independent.
      DisableSleepInCharger = disableSleepInCharger;
      EnableVectorDrive = enableVectorDrive;
      DisableSelfLevelInCharger = disableSelfLevelInCharger;
      EnableTailLightAlwaysOn = enableTailLightAlwaysOn;
      EnableMotionTimeout = enableMotionTimeout;
      EnableGyroMaxNotify = enableGyroMaxNotify;
      EnableFullSpeed = enableFullSpeed;
      // No null check is made, so a consumer may receive a null status if a caller passes one.
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming Roll response to consumers.
  /// </summary>
  public sealed class RollResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Roll responses carry no payload of their own, so the status is the only thing passed to
    /// consumers.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public RollResponseEventArgs(IResponseStatus responseStatus)
    {
      // The value is stored as given, and a null status is not rejected here.
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SelfLevel response to consumers.
  /// </summary>
  public sealed class SelfLevelResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Self-level responses carry only the status, in the same shape as the other single-status
    /// argument classes in this file.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SelfLevelResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetBackLedBrightness response to consumers.
  /// </summary>
  public sealed class SetBackLedBrightnessResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the brightness value that was sent is not echoed back.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetBackLedBrightnessResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetDataStreaming response to consumers.
  /// </summary>
  public sealed class SetDataStreamingResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Streaming setup responses report only whether the command was accepted, not which streams
    /// became active.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetDataStreamingResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetHeading response to consumers.
  /// </summary>
  public sealed class SetHeadingResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the heading that was set is not included.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetHeadingResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetMainLed response to consumers.
  /// </summary>
  public sealed class SetMainLedResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the colour that was set is not included.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetMainLedResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetMotionTimeout response to consumers.
  /// </summary>
  public sealed class SetMotionTimeoutResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the timeout value is not echoed back.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetMotionTimeoutResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetPersistentOptions response to consumers.
  /// </summary>
  public sealed class SetPersistentOptionsResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the persisted option values are not returned.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetPersistentOptionsResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetRawMotors response to consumers.
  /// </summary>
  public sealed class SetRawMotorsResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the motor modes and powers are not returned.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetRawMotorsResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetRotationRate response to consumers.
  /// </summary>
  public sealed class SetRotationRateResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the rate that was set is not included.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetRotationRateResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetStabilization response to consumers.
  /// </summary>
  public sealed class SetStabilizationResponseEventArgs : EventArgs
  {
    /// <summary>
    /// Only the status is exposed, and the stabilization mode is not echoed back.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetStabilizationResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }

  /// <summary>
  /// Class used to pass the incoming SetTemporaryOptions response to consumers.
  /// </summary>
  public sealed class SetTemporaryOptionsResponseEventArgs : EventArgs
  {
    /// <summary>
    /// To read back the resulting option values, consumers need the get-options response above,
    /// since this one carries only the status.
    /// </summary>
    public IResponseStatus ResponseStatus { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public SetTemporaryOptionsResponseEventArgs(IResponseStatus responseStatus)
    {
      ResponseStatus = responseStatus;
    }
  }
}
