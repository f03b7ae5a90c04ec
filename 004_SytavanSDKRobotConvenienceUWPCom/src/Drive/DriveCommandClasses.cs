/*
 * Turns drive calls into device commands and device replies into callbacks on the toy. Each class
 * keeps a Toy and, in its constructor, passes itself to RegisterApiResponseHandler with device
 * 0x16 and one command id. Send methods build a byte payload and pass it, with the same ids, to
 * SendApiCommand or SendApiCommandAsync; the overloads without a target id forward 0xFF. When
 * HandleApiReponse is called, it parses the body and wraps the source byte in a ResponseStatus. It
 * passes event args on only if the toy implements the matching IOn... interface; otherwise the
 * reply goes nowhere. Classes without send methods only receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive
{
    /// <summary>
    /// Sends four bytes under command 0x01 and reports the acknowledgement. It uses only the
    /// reply's source byte and never reads the body.
    /// </summary>
    internal sealed class SetRawMotorsCommand : ISetRawMotorsCommand, ISetRawMotorsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        /// <summary>
        /// Registration happens here, so a reply for 0x16/0x01 can reach this object only after it
        /// has been constructed.
        /// </summary>
        internal SetRawMotorsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x01, this);
        }

        /// <summary>
        /// Touches neither data nor dataLength, so a null or empty body still produces the response
        /// callback.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetRawMotorsResponse)?.OnSetRawMotorsResponse(new SetRawMotorsResponseEventArgs(new ResponseStatus(source)));
        }

        /// <summary>
        /// Failure replies stop here. Nothing is forwarded to the toy, so no response event follows
        /// a failure.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with target 0xFF. The sync and async paths both call Payload, so they send
        /// identical bytes.
        /// </summary>
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle) => SetRawMotors(leftMode, leftDutyCycle, rightMode, rightDutyCycle, 0xFF);
        public void SetRawMotors(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId) => _toy.SendApiCommand(0x16, 0x01, Payload(leftMode, leftDutyCycle, rightMode, rightDutyCycle), targetId);
        public Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle) => SetRawMotorsAsync(leftMode, leftDutyCycle, rightMode, rightDutyCycle, 0xFF);
        public Task SetRawMotorsAsync(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle, byte targetId) => _toy.SendApiCommandAsync(0x16, 0x01, Payload(leftMode, leftDutyCycle, rightMode, rightDutyCycle), targetId);

        /// <summary>
        /// The byte order is left mode, left duty cycle, right mode, right duty cycle. For example,
        /// modes m and n with duties 200 and 50 give [m, 200, n, 50]. Each mode is cast to its byte
        /// value without a range check.
        /// </summary>
        private static byte[] Payload(RawMotorModes leftMode, byte leftDutyCycle, RawMotorModes rightMode, byte rightDutyCycle)
        {
            var data = new List<byte>();
            data.Add((byte)leftMode);
            data.Add(leftDutyCycle);
            data.Add((byte)rightMode);
            data.Add(rightDutyCycle);
            return data.ToArray();
        }
    }

    internal sealed class ResetYawCommand : IResetYawCommand, IResetYawTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ResetYawCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x06, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnResetYawResponse)?.OnResetYawResponse(new ResetYawResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void ResetYaw() => ResetYaw(0xFF);
        /// <summary>
        /// ResetYaw has no parameters, so it passes a null payload rather than an empty array.
        /// </summary>
        public void ResetYaw(byte targetId) => _toy.SendApiCommand(0x16, 0x06, null, targetId);
        public Task ResetYawAsync() => ResetYawAsync(0xFF);
        public Task ResetYawAsync(byte targetId) => _toy.SendApiCommandAsync(0x16, 0x06, null, targetId);
    }

    internal sealed class SetStabilizationCommand : ISetStabilizationCommand, ISetStabilizationTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetStabilizationCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x0C, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetStabilizationResponse)?.OnSetStabilizationResponse(new SetStabilizationResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetStabilization(StabilizationIndexes index) => SetStabilization(index, 0xFF);
        public void SetStabilization(StabilizationIndexes index, byte targetId) => _toy.SendApiCommand(0x16, 0x0C, Payload(index), targetId);
        public Task SetStabilizationAsync(StabilizationIndexes index) => SetStabilizationAsync(index, 0xFF);
        public Task SetStabilizationAsync(StabilizationIndexes index, byte targetId) => _toy.SendApiCommandAsync(0x16, 0x0C, Payload(index), targetId);

        /// <summary>
        /// The payload is one byte: the enum's underlying value for the chosen index.
        /// </summary>
        private static byte[] Payload(StabilizationIndexes index)
        {
            var data = new List<byte>();
            data.Add((byte)index);
            return data.ToArray();
        }
    }

    internal sealed class EnableMotorStallNotifyCommand : IEnableMotorStallNotifyCommand, IEnableMotorStallNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableMotorStallNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x25, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableMotorStallNotifyResponse)?.OnEnableMotorStallNotifyResponse(new EnableMotorStallNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableMotorStallNotify(bool isEnabled) => EnableMotorStallNotify(isEnabled, 0xFF);
        public void EnableMotorStallNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(0x16, 0x25, Payload(isEnabled), targetId);
        public Task EnableMotorStallNotifyAsync(bool isEnabled) => EnableMotorStallNotifyAsync(isEnabled, 0xFF);
        public Task EnableMotorStallNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(0x16, 0x25, Payload(isEnabled), targetId);

        /// <summary>
        /// The flag is encoded as 1 or 0; for example, true gives [0x01].
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// This class never sends. It only parses notifications registered under 0x26.
    /// </summary>
    internal sealed class MotorStallNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal MotorStallNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x26, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // At least two bytes are required, and a null or shorter body is dropped without a
            // callback. The check uses the array's own length, so dataLength plays no part.
            if (data == null || data.Length < 2)
                return;
            int i = 0;
            // Byte 0 is cast to MotorIndexes unchecked, so an unknown value passes through as an
            // unnamed enum value. Byte 1 counts as true for any nonzero value; for example, 0x02
            // gives true.
            var motorIndex = (MotorIndexes)data[i++];
            var isTriggered = data[i++] != 0;
            (_toy as IOnMotorStallNotify)?.OnMotorStallNotify(new MotorStallNotifyEventArgs(new ResponseStatus(source), motorIndex, isTriggered));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// The callback fires on arrival alone, because no field of the body is read.
    /// </summary>
    internal sealed class ReachedEndDriveToDistanceAsyncCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ReachedEndDriveToDistanceAsyncCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x4A, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnReachedEndDriveToDistanceAsync)?.OnReachedEndDriveToDistanceAsync(new ReachedEndDriveToDistanceAsyncEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    internal sealed class ReachedEndDriveForTimeAsyncCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ReachedEndDriveForTimeAsyncCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x4D, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnReachedEndDriveForTimeAsync)?.OnReachedEndDriveForTimeAsync(new ReachedEndDriveForTimeAsyncEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Parses the same way as GetMotorFaultStateCommand below, but for the 0x28 notification, which
    /// no method here requests.
    /// </summary>
    internal sealed class MotorFaultNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal MotorFaultNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x28, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // One byte is enough, and anything after it is ignored.
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            var isFault = data[i++] != 0;
            (_toy as IOnMotorFaultNotify)?.OnMotorFaultNotify(new MotorFaultNotifyEventArgs(new ResponseStatus(source), isFault));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// The query and its reply share command 0x29. The request sends no payload, and the reply's
    /// first byte becomes IsFault.
    /// </summary>
    internal sealed class GetMotorFaultStateCommand : IGetMotorFaultStateCommand, IGetMotorFaultStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetMotorFaultStateCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x29, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            var isFault = data[i++] != 0;
            (_toy as IOnGetMotorFaultStateResponse)?.OnGetMotorFaultStateResponse(new GetMotorFaultStateResponseEventArgs(new ResponseStatus(source), isFault));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetMotorFaultState() => GetMotorFaultState(0xFF);
        public void GetMotorFaultState(byte targetId) => _toy.SendApiCommand(0x16, 0x29, null, targetId);
        public Task GetMotorFaultStateAsync() => GetMotorFaultStateAsync(0xFF);
        public Task GetMotorFaultStateAsync(byte targetId) => _toy.SendApiCommandAsync(0x16, 0x29, null, targetId);
    }

    /// <summary>
    /// Sends the deceleration rate as a four-byte float under 0x3C. The acknowledgement carries
    /// only the source.
    /// </summary>
    internal sealed class StopWithCustomDecelerationCommand : IStopWithCustomDecelerationCommand, IStopWithCustomDecelerationTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StopWithCustomDecelerationCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x3C, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStopWithCustomDecelerationResponse)?.OnStopWithCustomDecelerationResponse(new StopWithCustomDecelerationResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StopWithCustomDeceleration(float decelerationRate) => StopWithCustomDeceleration(decelerationRate, 0xFF);
        public void StopWithCustomDeceleration(float decelerationRate, byte targetId) => _toy.SendApiCommand(0x16, 0x3C, Payload(decelerationRate), targetId);
        public Task StopWithCustomDecelerationAsync(float decelerationRate) => StopWithCustomDecelerationAsync(decelerationRate, 0xFF);
        public Task StopWithCustomDecelerationAsync(float decelerationRate, byte targetId) => _toy.SendApiCommandAsync(0x16, 0x3C, Payload(decelerationRate), targetId);

        /// <summary>
        /// BitConverter writes the float in host byte order and Reverse flips it. On a
        /// little-endian host this sends it big-endian; for example, 1.0f (0x3F800000) goes out as
        /// 3F 80 00 00.
        /// </summary>
        private static byte[] Payload(float decelerationRate)
        {
            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(decelerationRate).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Asks with an empty payload under 0x13 and reads the answer from the reply's first byte.
    /// </summary>
    internal sealed class GetActiveControlSystemIdCommand : IGetActiveControlSystemIdCommand, IGetActiveControlSystemIdTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetActiveControlSystemIdCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x16, 0x13, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Byte 0 is cast straight to ControlSystemIds with no range check, and any further
            // bytes are ignored.
            if (data == null || data.Length < 1)
                return;
            (_toy as IOnGetActiveControlSystemIdResponse)?.OnGetActiveControlSystemIdResponse(new GetActiveControlSystemIdResponseEventArgs(new ResponseStatus(source), (ControlSystemIds)data[0]));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetActiveControlSystemId() => GetActiveControlSystemId(0xFF);
        public void GetActiveControlSystemId(byte targetId) => _toy.SendApiCommand(0x16, 0x13, null, targetId);
        public Task GetActiveControlSystemIdAsync() => GetActiveControlSystemIdAsync(0xFF);
        public Task GetActiveControlSystemIdAsync(byte targetId) => _toy.SendApiCommandAsync(0x16, 0x13, null, targetId);
    }
}
