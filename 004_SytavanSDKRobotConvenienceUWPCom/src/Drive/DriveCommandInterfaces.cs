/*
 * Declares the drive command interfaces, along with enums and byte-constant classes that name
 * control systems, motor modes, stabilization choices and option bits. For most operations, a
 * command interface pairs a void method with a Task-returning one of the same parameters, a Target
 * variant appends byte targetId, and a Response interface exposes an EventHandler event. Motor
 * fault, stall, stop and position-result notifications appear only as an event plus an internal
 * callback, with no command interface. Every public event has an internal IOn... callback taking
 * the same event-args type. No state or call order is defined by these declarations.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    /// <summary>
    /// Specify which system is controlling the robot.
    /// </summary>
    public enum ControlSystemIds
    {
        /// <summary>
        /// Values are implicit from here on: DeceleratingStop is 0, RawMotor 1, TankDrive 2 and so
        /// on. Inserting or reordering a member renumbers every member after it, which changes any
        /// value already cast to or from a number.
        /// </summary>
        DeceleratingStop = 0,
        RawMotor,
        TankDrive,
        DriveWithYawAdvancedMode,
        DriveWithYawBasicMode,
        RcDriveRateMode,
        RcDriveSlewMode,
        XyPositionDrive,
        InfraredFollowAndEvade,
        MagnetometerCalibration,
        SimpleStop,
        BackEmfCalibration,
        RcDriveAdvancedMode,
        HeadingHoldStop,
        RcDriveRadiusMode,
        /// <summary>
        /// Counting on from DeceleratingStop = 0, this last member is 15.
        /// SetDefaultControlSystemForType takes a value of this enum as its second argument.
        /// </summary>
        TemporospatialVectorDrive
    }

    /// <summary>
    /// Specify the type of control system to use when no other control
    /// system is active.
    /// </summary>
    public enum ControlSystemTypes
    {
        /// <summary>
        /// Members count up from 0 to ControlSystemTypeMagnetometerDrive at 7, and the explicit
        /// value on the last member then jumps to 9.
        /// </summary>
        ControlSystemTypeStop = 0,
        ControlSystemTypeRawMotor,
        ControlSystemTypeTankDrive,
        ControlSystemTypeDriveWithYaw,
        ControlSystemTypeRcDrive,
        ControlSystemTypeXyPositionDrive,
        ControlSystemTypeInfraredDrive,
        ControlSystemTypeMagnetometerDrive,
        /// <summary>
        /// Because of the jump, (ControlSystemTypes)8 is a legal cast that matches no named member,
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        ControlSystemTypeTemporospatialVectorDrive = 9
    }

    /// <summary>
    /// These are single-bit byte masks that combine with bitwise OR. DriveReverse | Boost is 0x03,
    /// Boost | FastTurn | EnableDrift is 0x26, and a bit is tested with (flags &amp; Boost) != 0.
    /// </summary>
    public static class DriveFlags
    {
        public const byte DriveReverse = 0x01;
        public const byte Boost = 0x02;
        public const byte FastTurn = 0x04;
        /// <summary>
        /// LeftDirection and RightDirection are separate bits, 0x08 and 0x10, so both can be set at
        /// once, giving 0x18.
        /// </summary>
        public const byte LeftDirection = 0x08;
        public const byte RightDirection = 0x10;
        /// <summary>
        /// The six masks occupy bits 0 to 5, so any combination of them fits in a byte, with a
        /// maximum of 0x3F.
        /// </summary>
        public const byte EnableDrift = 0x20;
    }

    /// <summary>
    /// Implicit values are LeftDrive 0, RightDrive 1, Head 2 and Leg 3. GenericRawMotor takes one
    /// of these together with a mode and a byte speed.
    /// </summary>
    public enum GenericRawMotorIndexes
    {
        LeftDrive = 0,
        RightDrive,
        Head,
        Leg
    }

    /// <summary>
    /// Numbered 0, 1 and 2 like RawMotorModes, but the two enums are distinct types. A
    /// RawMotorModes value needs an explicit cast to be passed where this one is expected.
    /// </summary>
    public enum GenericRawMotorModes
    {
        MotorOff = 0,
        Forward,
        Reverse
    }

    public interface IDriveDistanceAtYawNormalizedCommand
    {
        /// <summary>
        /// yaw is a short from -32768 to 32767 and maxVelocityNormalized an sbyte from -128 to 127.
        /// distanceMeters is a float with no range enforced by the signature.
        /// </summary>
        void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters);
        System.Threading.Tasks.Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters);
    }

    public interface IDriveDistanceAtYawNormalizedResponse
    {
        event System.EventHandler<DriveDistanceAtYawNormalizedResponseEventArgs> DriveDistanceAtYawNormalizedResponseHandler;
    }

    public interface IDriveDistanceAtYawNormalizedTargetCommand
    {
        /// <summary>
        /// Target variants repeat the base parameters in order and add byte targetId as the last
        /// argument.
        /// </summary>
        void DriveDistanceAtYawNormalized(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId);
        System.Threading.Tasks.Task DriveDistanceAtYawNormalizedAsync(short yaw, sbyte maxVelocityNormalized, float distanceMeters, byte targetId);
    }

    public interface IDriveRcNormalizedCommand
    {
        /// <summary>
        /// flags is a plain byte, so any byte constant can be passed, including
        /// RcDriveFlags.SlewLinearVelocity; the compiler does not tie it to one flag class.
        /// </summary>
        void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags);
        System.Threading.Tasks.Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags);
    }

    public interface IDriveRcNormalizedResponse
    {
        event System.EventHandler<DriveRcNormalizedResponseEventArgs> DriveRcNormalizedResponseHandler;
    }

    public interface IDriveRcNormalizedTargetCommand
    {
        void DriveRcNormalized(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags, byte targetId);
        System.Threading.Tasks.Task DriveRcNormalizedAsync(sbyte yawAngularVelocity, sbyte linearVelocity, byte flags, byte targetId);
    }

    public interface IDriveTankNormalizedCommand
    {
        /// <summary>
        /// Left and right velocities are independent sbytes from -128 to 127, so opposite signs
        /// such as (100, -100) can be sent in one call.
        /// </summary>
        void DriveTankNormalized(sbyte leftVelocity, sbyte rightVelocity);
        System.Threading.Tasks.Task DriveTankNormalizedAsync(sbyte leftVelocity, sbyte rightVelocity);
    }

    public interface IDriveTankNormalizedResponse
    {
        event System.EventHandler<DriveTankNormalizedResponseEventArgs> DriveTankNormalizedResponseHandler;
    }

    public interface IDriveTankNormalizedTargetCommand
    {
        void DriveTankNormalized(sbyte leftVelocity, sbyte rightVelocity, byte targetId);
        System.Threading.Tasks.Task DriveTankNormalizedAsync(sbyte leftVelocity, sbyte rightVelocity, byte targetId);
    }

    public interface IDriveTimeAtYawNormalizedCommand
    {
        /// <summary>
        /// Uses the same short yaw and sbyte speed types as the distance command, with timeSeconds
        /// in place of distanceMeters.
        /// </summary>
        void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds);
        System.Threading.Tasks.Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds);
    }

    public interface IDriveTimeAtYawNormalizedResponse
    {
        event System.EventHandler<DriveTimeAtYawNormalizedResponseEventArgs> DriveTimeAtYawNormalizedResponseHandler;
    }

    public interface IDriveTimeAtYawNormalizedTargetCommand
    {
        void DriveTimeAtYawNormalized(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId);
        System.Threading.Tasks.Task DriveTimeAtYawNormalizedAsync(short yaw, sbyte maxSpeedNormalized, float timeSeconds, byte targetId);
    }

    public interface IDriveToPositionNormalizedCommand
    {
        /// <summary>
        /// x and y are floats. flags takes combinations such as XyPositionDriveFlags.ForceReverse |
        /// XyPositionDriveFlags.AutoReverse, which is 0x03.
        /// </summary>
        void DriveToPositionNormalized(short yawAngle, float x, float y, sbyte linearSpeed, byte flags);
        System.Threading.Tasks.Task DriveToPositionNormalizedAsync(short yawAngle, float x, float y, sbyte linearSpeed, byte flags);
    }

    public interface IDriveToPositionNormalizedResponse
    {
        event System.EventHandler<DriveToPositionNormalizedResponseEventArgs> DriveToPositionNormalizedResponseHandler;
    }

    public interface IDriveToPositionNormalizedTargetCommand
    {
        void DriveToPositionNormalized(short yawAngle, float x, float y, sbyte linearSpeed, byte flags, byte targetId);
        System.Threading.Tasks.Task DriveToPositionNormalizedAsync(short yawAngle, float x, float y, sbyte linearSpeed, byte flags, byte targetId);
    }

    public interface IDriveWithHeadingCommand
    {
        /// <summary>
        /// Unlike the normalized commands, speed is an unsigned byte from 0 to 255 and heading a
        /// ushort from 0 to 65535. flags takes DriveFlags masks, for example Boost | FastTurn,
        /// which is 0x06.
        /// </summary>
        void DriveWithHeading(byte speed, ushort heading, byte flags);
        System.Threading.Tasks.Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags);
    }

    public interface IDriveWithHeadingResponse
    {
        event System.EventHandler<DriveWithHeadingResponseEventArgs> DriveWithHeadingResponseHandler;
    }

    public interface IDriveWithHeadingTargetCommand
    {
        void DriveWithHeading(byte speed, ushort heading, byte flags, byte targetId);
        System.Threading.Tasks.Task DriveWithHeadingAsync(byte speed, ushort heading, byte flags, byte targetId);
    }

    public interface IEnableMotorFaultNotifyCommand
    {
        /// <summary>
        /// The reply to this call has its own EnableMotorFaultNotifyResponseHandler event, which is
        /// separate from the MotorFaultNotifyHandler event in IMotorFaultNotify.
        /// </summary>
        void EnableMotorFaultNotify(bool isEnabled);
        System.Threading.Tasks.Task EnableMotorFaultNotifyAsync(bool isEnabled);
    }

    public interface IEnableMotorFaultNotifyResponse
    {
        event System.EventHandler<EnableMotorFaultNotifyResponseEventArgs> EnableMotorFaultNotifyResponseHandler;
    }

    public interface IEnableMotorFaultNotifyTargetCommand
    {
        void EnableMotorFaultNotify(bool isEnabled, byte targetId);
        System.Threading.Tasks.Task EnableMotorFaultNotifyAsync(bool isEnabled, byte targetId);
    }

    public interface IEnableMotorStallNotifyCommand
    {
        /// <summary>
        /// Same single-bool shape as the fault toggle. Its reply event is distinct from
        /// MotorStallNotifyHandler.
        /// </summary>
        void EnableMotorStallNotify(bool isEnabled);
        System.Threading.Tasks.Task EnableMotorStallNotifyAsync(bool isEnabled);
    }

    public interface IEnableMotorStallNotifyResponse
    {
        event System.EventHandler<EnableMotorStallNotifyResponseEventArgs> EnableMotorStallNotifyResponseHandler;
    }

    public interface IEnableMotorStallNotifyTargetCommand
    {
        void EnableMotorStallNotify(bool isEnabled, byte targetId);
        System.Threading.Tasks.Task EnableMotorStallNotifyAsync(bool isEnabled, byte targetId);
    }

    public interface IGenericRawMotorCommand
    {
        /// <summary>
        /// The enum-typed index and mode narrow the choices at compile time, though an explicit
        /// cast can still pass an unnamed value. speed is a byte from 0 to 255.
        /// </summary>
        void GenericRawMotor(GenericRawMotorIndexes index, GenericRawMotorModes mode, byte speed);
        System.Threading.Tasks.Task GenericRawMotorAsync(GenericRawMotorIndexes index, GenericRawMotorModes mode, byte speed);
    }

    public interface IGenericRawMotorResponse
    {
        event System.EventHandler<GenericRawMotorResponseEventArgs> GenericRawMotorResponseHandler;
    }

    public interface IGenericRawMotorTargetCommand
    {
        void GenericRawMotor(GenericRawMotorIndexes index, GenericRawMotorModes mode, byte speed, byte targetId);
        System.Threading.Tasks.Task GenericRawMotorAsync(GenericRawMotorIndexes index, GenericRawMotorModes mode, byte speed, byte targetId);
    }

    public interface IGetActiveControlSystemIdCommand
    {
        /// <summary>
        /// No value is returned beyond void or a plain Task. The matching response interface
        /// exposes an event carrying GetActiveControlSystemIdResponseEventArgs.
        /// </summary>
        void GetActiveControlSystemId();
        System.Threading.Tasks.Task GetActiveControlSystemIdAsync();
    }

    public interface IGetActiveControlSystemIdResponse
    {
        event System.EventHandler<GetActiveControlSystemIdResponseEventArgs> GetActiveControlSystemIdResponseHandler;
    }

    public interface IGetActiveControlSystemIdTargetCommand
    {
        void GetActiveControlSystemId(byte targetId);
        System.Threading.Tasks.Task GetActiveControlSystemIdAsync(byte targetId);
    }

    public interface IGetComponentParametersCommand
    {
        /// <summary>
        /// controllerId and componentId are both raw bytes, so swapping them still compiles. The
        /// same two ids lead the SetComponentParameters signature.
        /// </summary>
        void GetComponentParameters(byte controllerId, byte componentId);
        System.Threading.Tasks.Task GetComponentParametersAsync(byte controllerId, byte componentId);
    }

    public interface IGetComponentParametersResponse
    {
        event System.EventHandler<GetComponentParametersResponseEventArgs> GetComponentParametersResponseHandler;
    }

    public interface IGetComponentParametersTargetCommand
    {
        void GetComponentParameters(byte controllerId, byte componentId, byte targetId);
        System.Threading.Tasks.Task GetComponentParametersAsync(byte controllerId, byte componentId, byte targetId);
    }

    public interface IGetDriveTargetSlewParametersCommand
    {
        /// <summary>
        /// Takes no arguments; the Target form adds only targetId.
        /// </summary>
        void GetDriveTargetSlewParameters();
        System.Threading.Tasks.Task GetDriveTargetSlewParametersAsync();
    }

    public interface IGetDriveTargetSlewParametersResponse
    {
        event System.EventHandler<GetDriveTargetSlewParametersResponseEventArgs> GetDriveTargetSlewParametersResponseHandler;
    }

    public interface IGetDriveTargetSlewParametersTargetCommand
    {
        void GetDriveTargetSlewParameters(byte targetId);
        System.Threading.Tasks.Task GetDriveTargetSlewParametersAsync(byte targetId);
    }

    public interface IGetMotorFaultStateCommand
    {
        void GetMotorFaultState();
        System.Threading.Tasks.Task GetMotorFaultStateAsync();
    }

    public interface IGetMotorFaultStateResponse
    {
        event System.EventHandler<GetMotorFaultStateResponseEventArgs> GetMotorFaultStateResponseHandler;
    }

    public interface IGetMotorFaultStateTargetCommand
    {
        void GetMotorFaultState(byte targetId);
        System.Threading.Tasks.Task GetMotorFaultStateAsync(byte targetId);
    }

    /// <summary>
    /// Declares only an event. Unlike the command groups, there is no method to call and no Target
    /// variant.
    /// </summary>
    public interface IMotorFaultNotify
    {
        event System.EventHandler<MotorFaultNotifyEventArgs> MotorFaultNotifyHandler;
    }

    public interface IMotorStallNotify
    {
        event System.EventHandler<MotorStallNotifyEventArgs> MotorStallNotifyHandler;
    }

    /// <summary>
    /// Every public event in this namespace has an internal callback of this kind that takes the
    /// same event-args type. Being internal, these callbacks are visible only inside this assembly.
    /// </summary>
    internal interface IOnDriveDistanceAtYawNormalizedResponse
    {
        void OnDriveDistanceAtYawNormalizedResponse(DriveDistanceAtYawNormalizedResponseEventArgs args);
    }

    internal interface IOnDriveRcNormalizedResponse
    {
        void OnDriveRcNormalizedResponse(DriveRcNormalizedResponseEventArgs args);
    }

    internal interface IOnDriveTankNormalizedResponse
    {
        void OnDriveTankNormalizedResponse(DriveTankNormalizedResponseEventArgs args);
    }

    internal interface IOnDriveTimeAtYawNormalizedResponse
    {
        void OnDriveTimeAtYawNormalizedResponse(DriveTimeAtYawNormalizedResponseEventArgs args);
    }

    internal interface IOnDriveToPositionNormalizedResponse
    {
        void OnDriveToPositionNormalizedResponse(DriveToPositionNormalizedResponseEventArgs args);
    }

    internal interface IOnDriveWithHeadingResponse
    {
        void OnDriveWithHeadingResponse(DriveWithHeadingResponseEventArgs args);
    }

    internal interface IOnEnableMotorFaultNotifyResponse
    {
        void OnEnableMotorFaultNotifyResponse(EnableMotorFaultNotifyResponseEventArgs args);
    }

    internal interface IOnEnableMotorStallNotifyResponse
    {
        void OnEnableMotorStallNotifyResponse(EnableMotorStallNotifyResponseEventArgs args);
    }

    internal interface IOnGenericRawMotorResponse
    {
        void OnGenericRawMotorResponse(GenericRawMotorResponseEventArgs args);
    }

    internal interface IOnGetActiveControlSystemIdResponse
    {
        void OnGetActiveControlSystemIdResponse(GetActiveControlSystemIdResponseEventArgs args);
    }

    internal interface IOnGetComponentParametersResponse
    {
        void OnGetComponentParametersResponse(GetComponentParametersResponseEventArgs args);
    }

    internal interface IOnGetDriveTargetSlewParametersResponse
    {
        void OnGetDriveTargetSlewParametersResponse(GetDriveTargetSlewParametersResponseEventArgs args);
    }

    internal interface IOnGetMotorFaultStateResponse
    {
        void OnGetMotorFaultStateResponse(GetMotorFaultStateResponseEventArgs args);
    }

    internal interface IOnMotorFaultNotify
    {
        void OnMotorFaultNotify(MotorFaultNotifyEventArgs args);
    }

    internal interface IOnMotorStallNotify
    {
        void OnMotorStallNotify(MotorStallNotifyEventArgs args);
    }

    /// <summary>
    /// Despite the Async suffix, this is a plain void callback with an event-args parameter, not a
    /// Task-returning method.
    /// </summary>
    internal interface IOnReachedEndDriveForTimeAsync
    {
        void OnReachedEndDriveForTimeAsync(ReachedEndDriveForTimeAsyncEventArgs args);
    }

    internal interface IOnReachedEndDriveToDistanceAsync
    {
        void OnReachedEndDriveToDistanceAsync(ReachedEndDriveToDistanceAsyncEventArgs args);
    }

    internal interface IOnResetYawResponse
    {
        void OnResetYawResponse(ResetYawResponseEventArgs args);
    }

    internal interface IOnRobotHasStoppedNotify
    {
        void OnRobotHasStoppedNotify(RobotHasStoppedNotifyEventArgs args);
    }

    internal interface IOnSetComponentParametersResponse
    {
        void OnSetComponentParametersResponse(SetComponentParametersResponseEventArgs args);
    }

    internal interface IOnSetCustomControlSystemTimeoutResponse
    {
        void OnSetCustomControlSystemTimeoutResponse(SetCustomControlSystemTimeoutResponseEventArgs args);
    }

    internal interface IOnSetDefaultControlSystemForTypeResponse
    {
        void OnSetDefaultControlSystemForTypeResponse(SetDefaultControlSystemForTypeResponseEventArgs args);
    }

    internal interface IOnSetDriveTargetSlewParametersResponse
    {
        void OnSetDriveTargetSlewParametersResponse(SetDriveTargetSlewParametersResponseEventArgs args);
    }

    internal interface IOnSetRawMotorsResponse
    {
        void OnSetRawMotorsResponse(SetRawMotorsResponseEventArgs args);
    }

    internal interface IOnSetStabilizationResponse
    {
        void OnSetStabilizationResponse(SetStabilizationResponseEventArgs args);
    }

    internal interface IOnStopWithCustomDecelerationAndStabilizationResponse
    {
        void OnStopWithCustomDecelerationAndStabilizationResponse(StopWithCustomDecelerationAndStabilizationResponseEventArgs args);
    }

    internal interface IOnStopWithCustomDecelerationResponse
    {
        void OnStopWithCustomDecelerationResponse(StopWithCustomDecelerationResponseEventArgs args);
    }

    internal interface IOnStopWithDefaultDecelerationAndStabilizationResponse
    {
        void OnStopWithDefaultDecelerationAndStabilizationResponse(StopWithDefaultDecelerationAndStabilizationResponseEventArgs args);
    }

    internal interface IOnStopWithDefaultDecelerationResponse
    {
        void OnStopWithDefaultDecelerationResponse(StopWithDefaultDecelerationResponseEventArgs args);
    }

    internal interface IOnXyPositionDriveResultNotify
    {
        void OnXyPositionDriveResultNotify(XyPositionDriveResultNotifyEventArgs args);
    }

    /// <summary>
    /// The name ends in Async, but this is an ordinary EventHandler event that subscribers attach
    /// to with +=.
    /// </summary>
    public interface IReachedEndDriveForTimeAsync
    {
        event System.EventHandler<ReachedEndDriveForTimeAsyncEventArgs> ReachedEndDriveForTimeAsyncHandler;
    }

    public interface IReachedEndDriveToDistanceAsync
    {
        event System.EventHandler<ReachedEndDriveToDistanceAsyncEventArgs> ReachedEndDriveToDistanceAsyncHandler;
    }

    public interface IResetYawCommand
    {
        /// <summary>
        /// Takes no arguments; the Target form adds only the byte targetId.
        /// </summary>
        void ResetYaw();
        System.Threading.Tasks.Task ResetYawAsync();
    }

    public interface IResetYawResponse
    {
        event System.EventHandler<ResetYawResponseEventArgs> ResetYawResponseHandler;
    }

    public interface IResetYawTargetCommand
    {
        void ResetYaw(byte targetId);
        System.Threading.Tasks.Task ResetYawAsync(byte targetId);
    }

    public interface IRobotHasStoppedNotify
    {
        event System.EventHandler<RobotHasStoppedNotifyEventArgs> RobotHasStoppedNotifyHandler;
    }

    public interface ISetComponentParametersCommand
    {
        /// <summary>
        /// parameters is a float array whose length the signature leaves open, so any number of
        /// values can be passed after the two byte ids.
        /// </summary>
        void SetComponentParameters(byte controllerId, byte componentId, float[] parameters);
        System.Threading.Tasks.Task SetComponentParametersAsync(byte controllerId, byte componentId, float[] parameters);
    }

    public interface ISetComponentParametersResponse
    {
        event System.EventHandler<SetComponentParametersResponseEventArgs> SetComponentParametersResponseHandler;
    }

    public interface ISetComponentParametersTargetCommand
    {
        void SetComponentParameters(byte controllerId, byte componentId, float[] parameters, byte targetId);
        System.Threading.Tasks.Task SetComponentParametersAsync(byte controllerId, byte componentId, float[] parameters, byte targetId);
    }

    public interface ISetCustomControlSystemTimeoutCommand
    {
        /// <summary>
        /// commandTimeout is a ushort ranging from 0 to 65535, and the signature names no unit.
        /// </summary>
        void SetCustomControlSystemTimeout(ushort commandTimeout);
        System.Threading.Tasks.Task SetCustomControlSystemTimeoutAsync(ushort commandTimeout);
    }

    public interface ISetCustomControlSystemTimeoutResponse
    {
        event System.EventHandler<SetCustomControlSystemTimeoutResponseEventArgs> SetCustomControlSystemTimeoutResponseHandler;
    }

    public interface ISetCustomControlSystemTimeoutTargetCommand
    {
        void SetCustomControlSystemTimeout(ushort commandTimeout, byte targetId);
        System.Threading.Tasks.Task SetCustomControlSystemTimeoutAsync(ushort commandTimeout, byte targetId);
    }

    public interface ISetDefaultControlSystemForTypeCommand
    {
        /// <summary>
        /// Pairs a ControlSystemTypes value with a ControlSystemIds value, for example
        /// (ControlSystemTypeRcDrive, RcDriveSlewMode), which passes 4 and 6. The second parameter
        /// is named controllerId although its type is ControlSystemIds.
        /// </summary>
        void SetDefaultControlSystemForType(ControlSystemTypes controlSystemType, ControlSystemIds controllerId);
        System.Threading.Tasks.Task SetDefaultControlSystemForTypeAsync(ControlSystemTypes controlSystemType, ControlSystemIds controllerId);
    }

    public interface ISetDefaultControlSystemForTypeResponse
    {
        event System.EventHandler<SetDefaultControlSystemForTypeResponseEventArgs> SetDefaultControlSystemForTypeResponseHandler;
    }

    public interface ISetDefaultControlSystemForTypeTargetCommand
    {
        void SetDefaultControlSystemForType(ControlSystemTypes controlSystemType, ControlSystemIds controllerId, byte targetId);
        System.Threading.Tasks.Task SetDefaultControlSystemForTypeAsync(ControlSystemTypes controlSystemType, ControlSystemIds controllerId, byte targetId);
    }

    public interface ISetDriveTargetSlewParametersCommand
    {
        /// <summary>
        /// a, b and c are three floats told apart only by position, so their order must match
        /// exactly. The last argument is Constant (0) or Proportional (1).
        /// </summary>
        void SetDriveTargetSlewParameters(float a, float b, float c, float linearAcceleration, LinearVelocitySlewMethods linearVelocitySlewMethod);
        System.Threading.Tasks.Task SetDriveTargetSlewParametersAsync(float a, float b, float c, float linearAcceleration, LinearVelocitySlewMethods linearVelocitySlewMethod);
    }

    public interface ISetDriveTargetSlewParametersResponse
    {
        event System.EventHandler<SetDriveTargetSlewParametersResponseEventArgs> SetDriveTargetSlewParametersResponseHandler;
    }

    public interface ISetDriveTargetSlewParametersTargetCommand
    {
        void SetDriveTargetSlewParameters(float a, float b, float c, float linearAcceleration, LinearVelocitySlewMethods linearVelocitySlewMethod, byte targetId);
        System.Threading.Tasks.Task SetDriveTargetSlewParametersAsync(float a, float b, float c, float linearAcceleration, LinearVelocitySlewMethods linearVelocitySlewMethod, byte targetId);
    }

    public interface ISetRawMotorsCommand
    {
        /// <summary>
        /// The order is left mode, left duty cycle, right mode, right duty cycle, with each duty
        /// cycle a byte from 0 to 255. RawMotorModes.Off is 0.
        /// </summary>
        void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle);
        System.Threading.Tasks.Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle);
    }

    public interface ISetRawMotorsResponse
    {
        event System.EventHandler<SetRawMotorsResponseEventArgs> SetRawMotorsResponseHandler;
    }

    public interface ISetRawMotorsTargetCommand
    {
        void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId);
        System.Threading.Tasks.Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId);
    }

    public interface ISetStabilizationCommand
    {
        /// <summary>
        /// Takes one StabilizationIndexes value, whose members carry explicit values from 0 to 5.
        /// </summary>
        void SetStabilization(StabilizationIndexes index);
        System.Threading.Tasks.Task SetStabilizationAsync(StabilizationIndexes index);
    }

    public interface ISetStabilizationResponse
    {
        event System.EventHandler<SetStabilizationResponseEventArgs> SetStabilizationResponseHandler;
    }

    public interface ISetStabilizationTargetCommand
    {
        void SetStabilization(StabilizationIndexes index, byte targetId);
        System.Threading.Tasks.Task SetStabilizationAsync(StabilizationIndexes index, byte targetId);
    }

    public interface IStopWithCustomDecelerationAndStabilizationCommand
    {
        /// <summary>
        /// maximumDecelerationRate is an unconstrained float. The bool sets stabilization in the
        /// same call, unlike StopWithCustomDeceleration, which takes the rate alone.
        /// </summary>
        void StopWithCustomDecelerationAndStabilization(float maximumDecelerationRate, bool enableStabilization);
        System.Threading.Tasks.Task StopWithCustomDecelerationAndStabilizationAsync(float maximumDecelerationRate, bool enableStabilization);
    }

    public interface IStopWithCustomDecelerationAndStabilizationResponse
    {
        event System.EventHandler<StopWithCustomDecelerationAndStabilizationResponseEventArgs> StopWithCustomDecelerationAndStabilizationResponseHandler;
    }

    public interface IStopWithCustomDecelerationAndStabilizationTargetCommand
    {
        void StopWithCustomDecelerationAndStabilization(float maximumDecelerationRate, bool enableStabilization, byte targetId);
        System.Threading.Tasks.Task StopWithCustomDecelerationAndStabilizationAsync(float maximumDecelerationRate, bool enableStabilization, byte targetId);
    }

    public interface IStopWithCustomDecelerationCommand
    {
        void StopWithCustomDeceleration(float decelerationRate);
        System.Threading.Tasks.Task StopWithCustomDecelerationAsync(float decelerationRate);
    }

    public interface IStopWithCustomDecelerationResponse
    {
        event System.EventHandler<StopWithCustomDecelerationResponseEventArgs> StopWithCustomDecelerationResponseHandler;
    }

    public interface IStopWithCustomDecelerationTargetCommand
    {
        void StopWithCustomDeceleration(float decelerationRate, byte targetId);
        System.Threading.Tasks.Task StopWithCustomDecelerationAsync(float decelerationRate, byte targetId);
    }

    public interface IStopWithDefaultDecelerationAndStabilizationCommand
    {
        /// <summary>
        /// Only the stabilization bool is passed; deceleration is not a parameter here.
        /// </summary>
        void StopWithDefaultDecelerationAndStabilization(bool enableStabilization);
        System.Threading.Tasks.Task StopWithDefaultDecelerationAndStabilizationAsync(bool enableStabilization);
    }

    public interface IStopWithDefaultDecelerationAndStabilizationResponse
    {
        event System.EventHandler<StopWithDefaultDecelerationAndStabilizationResponseEventArgs> StopWithDefaultDecelerationAndStabilizationResponseHandler;
    }

    public interface IStopWithDefaultDecelerationAndStabilizationTargetCommand
    {
        void StopWithDefaultDecelerationAndStabilization(bool enableStabilization, byte targetId);
        System.Threading.Tasks.Task StopWithDefaultDecelerationAndStabilizationAsync(bool enableStabilization, byte targetId);
    }

    public interface IStopWithDefaultDecelerationCommand
    {
        /// <summary>
        /// This stop command takes no arguments, and its Target form takes only targetId.
        /// </summary>
        void StopWithDefaultDeceleration();
        System.Threading.Tasks.Task StopWithDefaultDecelerationAsync();
    }

    public interface IStopWithDefaultDecelerationResponse
    {
        event System.EventHandler<StopWithDefaultDecelerationResponseEventArgs> StopWithDefaultDecelerationResponseHandler;
    }

    public interface IStopWithDefaultDecelerationTargetCommand
    {
        void StopWithDefaultDeceleration(byte targetId);
        System.Threading.Tasks.Task StopWithDefaultDecelerationAsync(byte targetId);
    }

    /// <summary>
    /// Declares only an event, like the other notification interfaces.
    /// </summary>
    public interface IXyPositionDriveResultNotify
    {
        event System.EventHandler<XyPositionDriveResultNotifyEventArgs> XyPositionDriveResultNotifyHandler;
    }

    /// <summary>
    /// Explicit values 0 and 1 keep the numbers fixed regardless of member order.
    /// </summary>
    public enum LinearVelocitySlewMethods
    {
        Constant = 0,
        Proportional = 1
    }

    public enum MotorIndexes
    {
        LeftMotorIndex = 0,
        RightMotorIndex = 1
    }

    /// <summary>
    /// The explicit values match GenericRawMotorModes numerically: Off 0, Forward 1, Reverse 2.
    /// </summary>
    public enum RawMotorModes
    {
        Off = 0,
        Forward = 1,
        Reverse = 2
    }

    /// <summary>
    /// A single mask at bit 0. It shares the value 0x01 with DriveFlags.DriveReverse and
    /// XyPositionDriveFlags.ForceReverse, so a flags byte alone cannot show which class it came
    /// from.
    /// </summary>
    public static class RcDriveFlags
    {
        public const byte SlewLinearVelocity = 0x01;
    }

    /// <summary>
    /// Every member has an explicit value, so reordering the lines leaves the numbers 0 to 5
    /// unchanged.
    /// </summary>
    public enum StabilizationIndexes
    {
        NoControlSystem = 0,
        FullControlSystem = 1,
        PitchControlSystem = 2,
        RollControlSystem = 3,
        YawControlSystem = 4,
        SpeedAndYawControlSystem = 5
    }

    /// <summary>
    /// Bits 0 and 1; setting both gives 0x03.
    /// </summary>
    public static class XyPositionDriveFlags
    {
        public const byte ForceReverse = 0x01;
        public const byte AutoReverse = 0x02;
    }
}
