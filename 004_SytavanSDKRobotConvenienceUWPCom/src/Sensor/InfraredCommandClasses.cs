/*
 * Robot-to-robot infrared commands on the Sensor device: broadcasting, following and evading (each
 * with a start and a stop class), plus timed listening for a message. Each class registers itself
 * with its Toy in the constructor under one Sensor command id, so that replies for that id reach
 * its HandleApiReponse. That handler wraps the reply source in a ResponseStatus and raises an
 * event on the toy only if the toy implements the matching IOn...Response interface. Sending goes
 * through Toy.SendApiCommand or SendApiCommandAsync. Start and listen classes build their bytes in
 * a private static Payload method; the stop commands send a null payload. Overloads without a
 * target pass 0xFF as targetId.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// Start command for broadcasting, taking a far and a near code. The void and Task-returning
    /// overloads build the same two-byte payload, so the bytes sent do not depend on which pair a
    /// caller uses.
    /// </summary>
    internal sealed class StartRobotToRobotInfraredBroadcastingCommand : IStartRobotToRobotInfraredBroadcastingCommand, IStartRobotToRobotInfraredBroadcastingTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// One toy serves both as the channel for outgoing commands and as the receiver of reply
        /// events. It is fixed at construction and never replaced.
        /// </summary>
        private readonly Toy _toy;

        internal StartRobotToRobotInfraredBroadcastingCommand(Toy toy)
        {
            _toy = toy;
            // _toy is assigned on the line before because registration is made through it. From
            // here on this object is the registered handler for the
            // StartRobotToRobotInfraredBroadcasting id.
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredBroadcasting, this);
        }

        /// <summary>
        /// The reply bytes are not read; only source feeds the ResponseStatus. The as-cast yields
        /// null when the toy does not implement IOnStartRobotToRobotInfraredBroadcastingResponse,
        /// and ?. then skips the call, so such a toy gets neither an event nor an exception.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStartRobotToRobotInfraredBroadcastingResponse)?.OnStartRobotToRobotInfraredBroadcastingResponse(new StartRobotToRobotInfraredBroadcastingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with 0xFF as the target, the value every target-less overload in this file
        /// uses.
        /// </summary>
        public void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode) => StartRobotToRobotInfraredBroadcasting(farCode, nearCode, 0xFF);
        public void StartRobotToRobotInfraredBroadcasting(byte farCode, byte nearCode, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredBroadcasting, Payload(farCode, nearCode), targetId);
        public Task StartRobotToRobotInfraredBroadcastingAsync(byte farCode, byte nearCode) => StartRobotToRobotInfraredBroadcastingAsync(farCode, nearCode, 0xFF);
        /// <summary>
        /// Same payload and ids as the void overload above; the only difference is that it returns
        /// the Task from SendApiCommandAsync.
        /// </summary>
        public Task StartRobotToRobotInfraredBroadcastingAsync(byte farCode, byte nearCode, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredBroadcasting, Payload(farCode, nearCode), targetId);

        /// <summary>
        /// Two bytes, far code first and near code second. For example, farCode 0x10 with nearCode
        /// 0x20 gives { 0x10, 0x20 }. Swapping the arguments swaps their positions on the wire.
        /// </summary>
        private static byte[] Payload(byte farCode, byte nearCode)
        {
            var data = new List<byte>();
            data.Add(farCode);
            data.Add(nearCode);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Stop counterpart of the broadcasting command, registered under its own
    /// StopRobotToRobotInfraredBroadcasting id so its replies are told apart from start replies.
    /// </summary>
    internal sealed class StopRobotToRobotInfraredBroadcastingCommand : IStopRobotToRobotInfraredBroadcastingCommand, IStopRobotToRobotInfraredBroadcastingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StopRobotToRobotInfraredBroadcastingCommand(Toy toy)
        {
            _toy = toy;
            // Registration happens through _toy, which must already be assigned, just as in the
            // start class.
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredBroadcasting, this);
        }

        /// <summary>
        /// As with the start command, only source is used, and no event is raised if the toy lacks
        /// IOnStopRobotToRobotInfraredBroadcastingResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStopRobotToRobotInfraredBroadcastingResponse)?.OnStopRobotToRobotInfraredBroadcastingResponse(new StopRobotToRobotInfraredBroadcastingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StopRobotToRobotInfraredBroadcasting() => StopRobotToRobotInfraredBroadcasting(0xFF);
        /// <summary>
        /// Stop takes no arguments besides the target, so it passes null as the payload rather than
        /// building an empty array.
        /// </summary>
        public void StopRobotToRobotInfraredBroadcasting(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredBroadcasting, null, targetId);
        public Task StopRobotToRobotInfraredBroadcastingAsync() => StopRobotToRobotInfraredBroadcastingAsync(0xFF);
        public Task StopRobotToRobotInfraredBroadcastingAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredBroadcasting, null, targetId);
    }

    /// <summary>
    /// Start command for following. Its arguments and payload shape match the broadcasting start
    /// command, but it is sent and registered under the StartRobotToRobotInfraredFollowing id.
    /// </summary>
    internal sealed class StartRobotToRobotInfraredFollowingCommand : IStartRobotToRobotInfraredFollowingCommand, IStartRobotToRobotInfraredFollowingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StartRobotToRobotInfraredFollowingCommand(Toy toy)
        {
            _toy = toy;
            // Binds this instance to the following-start id, so replies for broadcasting or
            // evading never reach it.
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredFollowing, this);
        }

        /// <summary>
        /// Reply data is ignored. The event is raised only when the toy implements
        /// IOnStartRobotToRobotInfraredFollowingResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStartRobotToRobotInfraredFollowingResponse)?.OnStartRobotToRobotInfraredFollowingResponse(new StartRobotToRobotInfraredFollowingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode) => StartRobotToRobotInfraredFollowing(farCode, nearCode, 0xFF);
        public void StartRobotToRobotInfraredFollowing(byte farCode, byte nearCode, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredFollowing, Payload(farCode, nearCode), targetId);
        public Task StartRobotToRobotInfraredFollowingAsync(byte farCode, byte nearCode) => StartRobotToRobotInfraredFollowingAsync(farCode, nearCode, 0xFF);
        public Task StartRobotToRobotInfraredFollowingAsync(byte farCode, byte nearCode, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredFollowing, Payload(farCode, nearCode), targetId);

        /// <summary>
        /// Same two-byte layout as the broadcasting payload: far code, then near code. For example,
        /// (5, 6) gives { 0x05, 0x06 }.
        /// </summary>
        private static byte[] Payload(byte farCode, byte nearCode)
        {
            var data = new List<byte>();
            data.Add(farCode);
            data.Add(nearCode);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Stop counterpart for following. It carries no payload and differs from the other stop
    /// classes only in its command id and response interface.
    /// </summary>
    internal sealed class StopRobotToRobotInfraredFollowingCommand : IStopRobotToRobotInfraredFollowingCommand, IStopRobotToRobotInfraredFollowingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StopRobotToRobotInfraredFollowingCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredFollowing, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStopRobotToRobotInfraredFollowingResponse)?.OnStopRobotToRobotInfraredFollowingResponse(new StopRobotToRobotInfraredFollowingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StopRobotToRobotInfraredFollowing() => StopRobotToRobotInfraredFollowing(0xFF);
        /// <summary>
        /// Null payload. The target defaults to 0xFF through the one-argument-less overload above.
        /// </summary>
        public void StopRobotToRobotInfraredFollowing(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredFollowing, null, targetId);
        public Task StopRobotToRobotInfraredFollowingAsync() => StopRobotToRobotInfraredFollowingAsync(0xFF);
        public Task StopRobotToRobotInfraredFollowingAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredFollowing, null, targetId);
    }

    /// <summary>
    /// Start command for evading. It uses the same far/near pair and two-byte payload as the
    /// broadcasting and following starts, under the StartRobotToRobotInfraredEvading id.
    /// </summary>
    internal sealed class StartRobotToRobotInfraredEvadingCommand : IStartRobotToRobotInfraredEvadingCommand, IStartRobotToRobotInfraredEvadingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StartRobotToRobotInfraredEvadingCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredEvading, this);
        }

        /// <summary>
        /// Only the status built from source reaches the toy, and only if the toy implements
        /// IOnStartRobotToRobotInfraredEvadingResponse.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStartRobotToRobotInfraredEvadingResponse)?.OnStartRobotToRobotInfraredEvadingResponse(new StartRobotToRobotInfraredEvadingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode) => StartRobotToRobotInfraredEvading(farCode, nearCode, 0xFF);
        public void StartRobotToRobotInfraredEvading(byte farCode, byte nearCode, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredEvading, Payload(farCode, nearCode), targetId);
        public Task StartRobotToRobotInfraredEvadingAsync(byte farCode, byte nearCode) => StartRobotToRobotInfraredEvadingAsync(farCode, nearCode, 0xFF);
        public Task StartRobotToRobotInfraredEvadingAsync(byte farCode, byte nearCode, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartRobotToRobotInfraredEvading, Payload(farCode, nearCode), targetId);

        /// <summary>
        /// Far code first, then near code; for example (0x01, 0x02) gives { 0x01, 0x02 }.
        /// </summary>
        private static byte[] Payload(byte farCode, byte nearCode)
        {
            var data = new List<byte>();
            data.Add(farCode);
            data.Add(nearCode);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Stop counterpart for evading, sent with a null payload under its own id.
    /// </summary>
    internal sealed class StopRobotToRobotInfraredEvadingCommand : IStopRobotToRobotInfraredEvadingCommand, IStopRobotToRobotInfraredEvadingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StopRobotToRobotInfraredEvadingCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredEvading, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStopRobotToRobotInfraredEvadingResponse)?.OnStopRobotToRobotInfraredEvadingResponse(new StopRobotToRobotInfraredEvadingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StopRobotToRobotInfraredEvading() => StopRobotToRobotInfraredEvading(0xFF);
        /// <summary>
        /// No arguments besides the target are sent, so the payload is null.
        /// </summary>
        public void StopRobotToRobotInfraredEvading(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredEvading, null, targetId);
        public Task StopRobotToRobotInfraredEvadingAsync() => StopRobotToRobotInfraredEvadingAsync(0xFF);
        public Task StopRobotToRobotInfraredEvadingAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopRobotToRobotInfraredEvading, null, targetId);
    }

    /// <summary>
    /// Asks the target to listen for one infrared code over a duration. Unlike the start commands,
    /// the second argument is a 32-bit unsigned value, so the payload grows to five bytes.
    /// </summary>
    internal sealed class ListenForRobotToRobotInfraredMessageCommand : IListenForRobotToRobotInfraredMessageCommand, IListenForRobotToRobotInfraredMessageTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ListenForRobotToRobotInfraredMessageCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ListenForRobotToRobotInfraredMessage, this);
        }

        /// <summary>
        /// Only the acknowledgement status is forwarded here. Any message later received through
        /// listening is not decoded by this class.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnListenForRobotToRobotInfraredMessageResponse)?.OnListenForRobotToRobotInfraredMessageResponse(new ListenForRobotToRobotInfraredMessageResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with 0xFF as the target.
        /// </summary>
        public void ListenForRobotToRobotInfraredMessage(byte infraredCode, uint listenDuration) => ListenForRobotToRobotInfraredMessage(infraredCode, listenDuration, 0xFF);
        public void ListenForRobotToRobotInfraredMessage(byte infraredCode, uint listenDuration, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ListenForRobotToRobotInfraredMessage, Payload(infraredCode, listenDuration), targetId);
        public Task ListenForRobotToRobotInfraredMessageAsync(byte infraredCode, uint listenDuration) => ListenForRobotToRobotInfraredMessageAsync(infraredCode, listenDuration, 0xFF);
        public Task ListenForRobotToRobotInfraredMessageAsync(byte infraredCode, uint listenDuration, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ListenForRobotToRobotInfraredMessage, Payload(infraredCode, listenDuration), targetId);

        /// <summary>
        /// Five bytes: the code, then listenDuration most significant byte first, using shifts so
        /// that the host byte order plays no part. For example, infraredCode 3 with listenDuration
        /// 1000 (0x000003E8) gives { 0x03, 0x00, 0x00, 0x03, 0xE8 }.
        /// </summary>
        private static byte[] Payload(byte infraredCode, uint listenDuration)
        {
            var data = new List<byte>();
            data.Add(infraredCode);
            // Each (byte) cast keeps only the low eight bits of the shifted value. So >> 24 yields
            // the top byte, and the final unshifted cast yields the bottom one.
            data.Add((byte)(listenDuration >> 24));
            data.Add((byte)(listenDuration >> 16));
            data.Add((byte)(listenDuration >> 8));
            data.Add((byte)listenDuration);
            return data.ToArray();
        }
    }
}
