/*
 * Sensor-device commands and notifications: streaming masks and the streaming service, the
 * locator, activity thresholds, gyro and collision notifications, motor current and thermal data,
 * infrared messaging, color detection and ambient light. Each command class registers with its Toy
 * for one Sensor command id, turns its arguments into a byte payload (or null) and sends it
 * through SendApiCommand or SendApiCommandAsync, passing 0xFF as targetId when none is given.
 * Notify classes have no send methods; they only register for an id and decode what arrives for
 * it. Multi-byte fields travel most significant byte first: outgoing values are BitConverter bytes
 * reversed, and incoming ones are sliced, reversed and converted back. Handlers that decode fields
 * first check data against a minimum length and return without an event when it is shorter, except
 * SensorStreamingDataNotifyCommand, which has no such check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// Sends the whole streaming configuration in one seven-byte payload. The reply carries only a
    /// status, and GetSensorStreamingMaskCommand reads the same three fields back in the same
    /// order.
    /// </summary>
    internal sealed class SetSensorStreamingMaskCommand : ISetSensorStreamingMaskCommand, ISetSensorStreamingMaskTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetSensorStreamingMaskCommand(Toy toy)
        {
            _toy = toy;
            // _toy is assigned on the line before because registration goes through it. Every
            // class in this file follows this two-step constructor pattern.
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetSensorStreamingMask, this);
        }

        /// <summary>
        /// The reply bytes are ignored. If the toy does not implement
        /// IOnSetSensorStreamingMaskResponse, the as-cast yields null and ?. skips the call without
        /// an error.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetSensorStreamingMaskResponse)?.OnSetSensorStreamingMaskResponse(new SetSensorStreamingMaskResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with 0xFF as the target.
        /// </summary>
        public void SetSensorStreamingMask(ushort interval, byte packetCount, uint dataMask) => SetSensorStreamingMask(interval, packetCount, dataMask, 0xFF);
        public void SetSensorStreamingMask(ushort interval, byte packetCount, uint dataMask, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetSensorStreamingMask, Payload(interval, packetCount, dataMask), targetId);
        public Task SetSensorStreamingMaskAsync(ushort interval, byte packetCount, uint dataMask) => SetSensorStreamingMaskAsync(interval, packetCount, dataMask, 0xFF);
        public Task SetSensorStreamingMaskAsync(ushort interval, byte packetCount, uint dataMask, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetSensorStreamingMask, Payload(interval, packetCount, dataMask), targetId);

        /// <summary>
        /// Layout: interval (2 bytes, big-endian), then packetCount (1 byte), then dataMask (4
        /// bytes, big-endian). For example, interval 250, packetCount 0 and dataMask 0x00010000
        /// become 00 FA 00 00 01 00 00.
        /// </summary>
        private static byte[] Payload(ushort interval, byte packetCount, uint dataMask)
        {
            var data = new List<byte>();
            // BitConverter writes in host order, and Reverse flips it so the most significant byte
            // goes first on a little-endian host. On a big-endian host the same code would send
            // the least significant byte first.
            data.AddRange(BitConverter.GetBytes(interval).Reverse());
            data.Add(packetCount);
            data.AddRange(BitConverter.GetBytes(dataMask).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Requests the current streaming configuration with a null payload. The reply is decoded into
    /// the same interval, packet count and mask that SetSensorStreamingMaskCommand sends.
    /// </summary>
    internal sealed class GetSensorStreamingMaskCommand : IGetSensorStreamingMaskCommand, IGetSensorStreamingMaskTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSensorStreamingMaskCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetSensorStreamingMask, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Seven bytes are needed for 2 + 1 + 4. A null or shorter array returns without any
            // event, so a caller waiting for one sees nothing. Extra trailing bytes are ignored.
            if (data == null || data.Length < 7)
                return;
            int i = 0;
            // Skip/Take slices two bytes at offset i, and Reverse puts them back into host order
            // for BitConverter; for example, bytes 00 FA decode to 250. i is advanced after each
            // field so that every read lands on the right offset.
            var interval = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            // The packet count is the single byte at offset 2 and needs no byte-order handling.
            var packetCount = data[i++];
            // The mask occupies bytes 3 to 6 and is read as a big-endian UInt32, so bytes 00 01 00
            // 00 give 0x00010000.
            var dataMask = BitConverter.ToUInt32(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            (_toy as IOnGetSensorStreamingMaskResponse)?.OnGetSensorStreamingMaskResponse(new GetSensorStreamingMaskResponseEventArgs(new ResponseStatus(source), interval, packetCount, dataMask));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetSensorStreamingMask() => GetSensorStreamingMask(0xFF);
        public void GetSensorStreamingMask(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetSensorStreamingMask, null, targetId);
        public Task GetSensorStreamingMaskAsync() => GetSensorStreamingMaskAsync(0xFF);
        public Task GetSensorStreamingMaskAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetSensorStreamingMask, null, targetId);
    }

    /// <summary>
    /// Decodes streaming data notifications. It has no send methods and treats the whole payload as
    /// a sequence of big-endian single-precision floats.
    /// </summary>
    internal sealed class SensorStreamingDataNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SensorStreamingDataNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SensorStreamingDataNotify, this);
        }

        /// <summary>
        /// Unlike the other handlers in this file, this one has no length check before decoding.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            int i = 0;
            // Builds one float for each complete 4-byte group, data.Length / 4 of them. For
            // example, 12 bytes give three floats from offsets 0, 4 and 8, while 10 bytes give two
            // floats and the last two bytes are dropped. An empty array yields an empty sensorData
            // and still raises the event.
            var sensorData = Enumerable.Range(0, data.Length / 4).Select(k => BitConverter.ToSingle(data.Skip(4 * k).Take(4).Reverse().ToArray(), 0)).ToArray();
            (_toy as IOnSensorStreamingDataNotify)?.OnSensorStreamingDataNotify(new SensorStreamingDataNotifyEventArgs(new ResponseStatus(source), sensorData));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Sends only a 4-byte mask under its own id. There is no interval or packet count, unlike
    /// SetSensorStreamingMaskCommand.
    /// </summary>
    internal sealed class SetExtendedSensorStreamingMaskCommand : ISetExtendedSensorStreamingMaskCommand, ISetExtendedSensorStreamingMaskTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetExtendedSensorStreamingMaskCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetExtendedSensorStreamingMask, this);
        }

        /// <summary>
        /// Acknowledgement only; the reply data is not read.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetExtendedSensorStreamingMaskResponse)?.OnSetExtendedSensorStreamingMaskResponse(new SetExtendedSensorStreamingMaskResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetExtendedSensorStreamingMask(uint dataMask) => SetExtendedSensorStreamingMask(dataMask, 0xFF);
        public void SetExtendedSensorStreamingMask(uint dataMask, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetExtendedSensorStreamingMask, Payload(dataMask), targetId);
        public Task SetExtendedSensorStreamingMaskAsync(uint dataMask) => SetExtendedSensorStreamingMaskAsync(dataMask, 0xFF);
        public Task SetExtendedSensorStreamingMaskAsync(uint dataMask, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetExtendedSensorStreamingMask, Payload(dataMask), targetId);

        /// <summary>
        /// Four bytes, most significant first; for example, dataMask 0x00000003 becomes 00 00 00
        /// 03.
        /// </summary>
        private static byte[] Payload(uint dataMask)
        {
            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(dataMask).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Reads back the extended mask with a null request payload.
    /// </summary>
    internal sealed class GetExtendedSensorStreamingMaskCommand : IGetExtendedSensorStreamingMaskCommand, IGetExtendedSensorStreamingMaskTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetExtendedSensorStreamingMaskCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetExtendedSensorStreamingMask, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Four bytes are needed for the mask. Anything shorter returns without an event.
            if (data == null || data.Length < 4)
                return;
            int i = 0;
            // Reversed before conversion so that bytes 00 00 00 03 give 3 on a little-endian host.
            var dataMask = BitConverter.ToUInt32(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            (_toy as IOnGetExtendedSensorStreamingMaskResponse)?.OnGetExtendedSensorStreamingMaskResponse(new GetExtendedSensorStreamingMaskResponseEventArgs(new ResponseStatus(source), dataMask));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetExtendedSensorStreamingMask() => GetExtendedSensorStreamingMask(0xFF);
        public void GetExtendedSensorStreamingMask(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetExtendedSensorStreamingMask, null, targetId);
        public Task GetExtendedSensorStreamingMaskAsync() => GetExtendedSensorStreamingMaskAsync(0xFF);
        public Task GetExtendedSensorStreamingMaskAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetExtendedSensorStreamingMask, null, targetId);
    }

    /// <summary>
    /// Switches gyro max notifications on or off. The separate GyroMaxNotifyCommand handles the
    /// GyroMaxNotify id itself.
    /// </summary>
    internal sealed class EnableGyroMaxNotifyCommand : IEnableGyroMaxNotifyCommand, IEnableGyroMaxNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableGyroMaxNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableGyroMaxNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableGyroMaxNotifyResponse)?.OnEnableGyroMaxNotifyResponse(new EnableGyroMaxNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableGyroMaxNotify(bool isEnabled) => EnableGyroMaxNotify(isEnabled, 0xFF);
        public void EnableGyroMaxNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableGyroMaxNotify, Payload(isEnabled), targetId);
        public Task EnableGyroMaxNotifyAsync(bool isEnabled) => EnableGyroMaxNotifyAsync(isEnabled, 0xFF);
        public Task EnableGyroMaxNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableGyroMaxNotify, Payload(isEnabled), targetId);

        /// <summary>
        /// The flag is a single byte, 1 for true and 0 for false. Every Enable... command in this
        /// file encodes its bool the same way.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Notification handler for the GyroMaxNotify id. It has no send methods.
    /// </summary>
    internal sealed class GyroMaxNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GyroMaxNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GyroMaxNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // One byte is required. Only the first byte is read, as flags, and any further bytes
            // are ignored.
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            // The flags byte is forwarded raw; no bits are tested or masked here.
            var flags = data[i++];
            (_toy as IOnGyroMaxNotify)?.OnGyroMaxNotify(new GyroMaxNotifyEventArgs(new ResponseStatus(source), flags));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Takes no arguments and sends a null payload. The reply carries only a status.
    /// </summary>
    internal sealed class ResetLocatorXAndYCommand : IResetLocatorXAndYCommand, IResetLocatorXAndYTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ResetLocatorXAndYCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ResetLocatorXAndY, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnResetLocatorXAndYResponse)?.OnResetLocatorXAndYResponse(new ResetLocatorXAndYResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void ResetLocatorXAndY() => ResetLocatorXAndY(0xFF);
        public void ResetLocatorXAndY(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ResetLocatorXAndY, null, targetId);
        public Task ResetLocatorXAndYAsync() => ResetLocatorXAndYAsync(0xFF);
        public Task ResetLocatorXAndYAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ResetLocatorXAndY, null, targetId);
    }

    /// <summary>
    /// Sends the flags as one raw byte. No bits are checked or masked before sending.
    /// </summary>
    internal sealed class SetLocatorFlagsCommand : ISetLocatorFlagsCommand, ISetLocatorFlagsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetLocatorFlagsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetLocatorFlags, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetLocatorFlagsResponse)?.OnSetLocatorFlagsResponse(new SetLocatorFlagsResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetLocatorFlags(byte flags) => SetLocatorFlags(flags, 0xFF);
        public void SetLocatorFlags(byte flags, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetLocatorFlags, Payload(flags), targetId);
        public Task SetLocatorFlagsAsync(byte flags) => SetLocatorFlagsAsync(flags, 0xFF);
        public Task SetLocatorFlagsAsync(byte flags, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetLocatorFlags, Payload(flags), targetId);

        /// <summary>
        /// One byte long; for example, flags 0x01 gives { 0x01 }.
        /// </summary>
        private static byte[] Payload(byte flags)
        {
            var data = new List<byte>();
            data.Add(flags);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Sends a single float threshold. The value is not range-checked, so negative values or NaN
    /// are encoded and sent like any other float.
    /// </summary>
    internal sealed class SetAccelerometerActivityThresholdCommand : ISetAccelerometerActivityThresholdCommand, ISetAccelerometerActivityThresholdTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetAccelerometerActivityThresholdCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetAccelerometerActivityThreshold, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetAccelerometerActivityThresholdResponse)?.OnSetAccelerometerActivityThresholdResponse(new SetAccelerometerActivityThresholdResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetAccelerometerActivityThreshold(float threshold) => SetAccelerometerActivityThreshold(threshold, 0xFF);
        public void SetAccelerometerActivityThreshold(float threshold, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetAccelerometerActivityThreshold, Payload(threshold), targetId);
        public Task SetAccelerometerActivityThresholdAsync(float threshold) => SetAccelerometerActivityThresholdAsync(threshold, 0xFF);
        public Task SetAccelerometerActivityThresholdAsync(float threshold, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetAccelerometerActivityThreshold, Payload(threshold), targetId);

        /// <summary>
        /// The float is sent as its IEEE 754 single-precision bits, most significant byte first.
        /// For example, 1.0f (0x3F800000) becomes 3F 80 00 00.
        /// </summary>
        private static byte[] Payload(float threshold)
        {
            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(threshold).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Same 4-byte float encoding as SetAccelerometerActivityThresholdCommand, but under the
    /// SetGyroActivityThreshold id.
    /// </summary>
    internal sealed class SetGyroActivityThresholdCommand : ISetGyroActivityThresholdCommand, ISetGyroActivityThresholdTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetGyroActivityThresholdCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetGyroActivityThreshold, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetGyroActivityThresholdResponse)?.OnSetGyroActivityThresholdResponse(new SetGyroActivityThresholdResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetGyroActivityThreshold(float threshold) => SetGyroActivityThreshold(threshold, 0xFF);
        public void SetGyroActivityThreshold(float threshold, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetGyroActivityThreshold, Payload(threshold), targetId);
        public Task SetGyroActivityThresholdAsync(float threshold) => SetGyroActivityThresholdAsync(threshold, 0xFF);
        public Task SetGyroActivityThresholdAsync(float threshold, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SetGyroActivityThreshold, Payload(threshold), targetId);

        /// <summary>
        /// For example, 2.0f (0x40000000) becomes 40 00 00 00.
        /// </summary>
        private static byte[] Payload(float threshold)
        {
            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(threshold).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Switches gyro activity notifications on or off. GyroActivityNotifyCommand handles the
    /// resulting id.
    /// </summary>
    internal sealed class EnableGyroActivityNotifyCommand : IEnableGyroActivityNotifyCommand, IEnableGyroActivityNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableGyroActivityNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableGyroActivityNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableGyroActivityNotifyResponse)?.OnEnableGyroActivityNotifyResponse(new EnableGyroActivityNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableGyroActivityNotify(bool isEnabled) => EnableGyroActivityNotify(isEnabled, 0xFF);
        public void EnableGyroActivityNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableGyroActivityNotify, Payload(isEnabled), targetId);
        public Task EnableGyroActivityNotifyAsync(bool isEnabled) => EnableGyroActivityNotifyAsync(isEnabled, 0xFF);
        public Task EnableGyroActivityNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableGyroActivityNotify, Payload(isEnabled), targetId);

        /// <summary>
        /// 1 for true and 0 for false, one byte.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Notification handler with no send methods.
    /// </summary>
    internal sealed class GyroActivityNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GyroActivityNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GyroActivityNotify, this);
        }

        /// <summary>
        /// The notification's data is not read, and there is no length check. The event carries
        /// only a status built from source, so it fires even for an empty payload.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnGyroActivityNotify)?.OnGyroActivityNotify(new GyroActivityNotifyEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Requests the four color-channel readings with a null payload.
    /// </summary>
    internal sealed class GetRgbcSensorValuesCommand : IGetRgbcSensorValuesCommand, IGetRgbcSensorValuesTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetRgbcSensorValuesCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetRgbcSensorValues, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Eight bytes cover four 2-byte channels. Shorter replies are dropped with no event.
            if (data == null || data.Length < 8)
                return;
            int i = 0;
            // Channels are read in the fixed order red, green, blue, clear, each big-endian and
            // unsigned, so each lies in 0 to 65535. For example, bytes 01 2C decode to 300.
            var redChannelValue = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            var greenChannelValue = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            var blueChannelValue = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            var clearChannelValue = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            (_toy as IOnGetRgbcSensorValuesResponse)?.OnGetRgbcSensorValuesResponse(new GetRgbcSensorValuesResponseEventArgs(new ResponseStatus(source), redChannelValue, greenChannelValue, blueChannelValue, clearChannelValue));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetRgbcSensorValues() => GetRgbcSensorValues(0xFF);
        public void GetRgbcSensorValues(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetRgbcSensorValues, null, targetId);
        public Task GetRgbcSensorValuesAsync() => GetRgbcSensorValuesAsync(0xFF);
        public Task GetRgbcSensorValuesAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetRgbcSensorValues, null, targetId);
    }

    /// <summary>
    /// Starts the streaming service with a 16-bit period. The data it produces is handled by
    /// StreamingServiceDataNotifyCommand under a separate id.
    /// </summary>
    internal sealed class StartStreamingServiceCommand : IStartStreamingServiceCommand, IStartStreamingServiceTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StartStreamingServiceCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartStreamingService, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStartStreamingServiceResponse)?.OnStartStreamingServiceResponse(new StartStreamingServiceResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with 0xFF as the target.
        /// </summary>
        public void StartStreamingService(ushort period) => StartStreamingService(period, 0xFF);
        public void StartStreamingService(ushort period, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartStreamingService, Payload(period), targetId);
        public Task StartStreamingServiceAsync(ushort period) => StartStreamingServiceAsync(period, 0xFF);
        public Task StartStreamingServiceAsync(ushort period, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StartStreamingService, Payload(period), targetId);

        /// <summary>
        /// Two bytes, most significant first; for example, period 500 (0x01F4) becomes 01 F4.
        /// </summary>
        private static byte[] Payload(ushort period)
        {
            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(period).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Stops the streaming service with a null payload.
    /// </summary>
    internal sealed class StopStreamingServiceCommand : IStopStreamingServiceCommand, IStopStreamingServiceTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StopStreamingServiceCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopStreamingService, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnStopStreamingServiceResponse)?.OnStopStreamingServiceResponse(new StopStreamingServiceResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void StopStreamingService() => StopStreamingService(0xFF);
        public void StopStreamingService(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopStreamingService, null, targetId);
        public Task StopStreamingServiceAsync() => StopStreamingServiceAsync(0xFF);
        public Task StopStreamingServiceAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StopStreamingService, null, targetId);
    }

    /// <summary>
    /// Notification handler for streaming-service data. It splits off a token byte and passes the
    /// rest through.
    /// </summary>
    internal sealed class StreamingServiceDataNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal StreamingServiceDataNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.StreamingServiceDataNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // At least the token byte must be present. A one-byte message still raises the event,
            // with an empty sensorData array.
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            // The first byte is taken as the token and is not interpreted here.
            var token = data[i++];
            // Everything after the token is passed on raw and undecoded, unlike
            // SensorStreamingDataNotifyCommand, which turns its payload into floats.
            var sensorData = data.Skip(i).ToArray();
            (_toy as IOnStreamingServiceDataNotify)?.OnStreamingServiceDataNotify(new StreamingServiceDataNotifyEventArgs(new ResponseStatus(source), token, sensorData));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Requests calibration with a null payload. Only an acknowledgement status comes back through
    /// this class.
    /// </summary>
    internal sealed class MagnetometerCalibrateToNorthCommand : IMagnetometerCalibrateToNorthCommand, IMagnetometerCalibrateToNorthTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal MagnetometerCalibrateToNorthCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.MagnetometerCalibrateToNorth, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnMagnetometerCalibrateToNorthResponse)?.OnMagnetometerCalibrateToNorthResponse(new MagnetometerCalibrateToNorthResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void MagnetometerCalibrateToNorth() => MagnetometerCalibrateToNorth(0xFF);
        public void MagnetometerCalibrateToNorth(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.MagnetometerCalibrateToNorth, null, targetId);
        public Task MagnetometerCalibrateToNorthAsync() => MagnetometerCalibrateToNorthAsync(0xFF);
        public Task MagnetometerCalibrateToNorthAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.MagnetometerCalibrateToNorth, null, targetId);
    }

    /// <summary>
    /// Notification handler that decodes one 16-bit value.
    /// </summary>
    internal sealed class MagnetometerNorthYawNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal MagnetometerNorthYawNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.MagnetometerNorthYawNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Two bytes are needed. Shorter messages raise no event.
            if (data == null || data.Length < 2)
                return;
            int i = 0;
            // Reads a big-endian unsigned 16-bit value, so the result lies in 0 to 65535; no
            // scaling is applied here. For example, 00 5A gives 90.
            var yawDirection = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            (_toy as IOnMagnetometerNorthYawNotify)?.OnMagnetometerNorthYawNotify(new MagnetometerNorthYawNotifyEventArgs(new ResponseStatus(source), yawDirection));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Switches robot infrared message notifications on or off.
    /// RobotToRobotInfraredMessageReceivedNotifyCommand handles the received-message id.
    /// </summary>
    internal sealed class EnableRobotInfraredMessageNotifyCommand : IEnableRobotInfraredMessageNotifyCommand, IEnableRobotInfraredMessageNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableRobotInfraredMessageNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableRobotInfraredMessageNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableRobotInfraredMessageNotifyResponse)?.OnEnableRobotInfraredMessageNotifyResponse(new EnableRobotInfraredMessageNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableRobotInfraredMessageNotify(bool isEnabled) => EnableRobotInfraredMessageNotify(isEnabled, 0xFF);
        public void EnableRobotInfraredMessageNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableRobotInfraredMessageNotify, Payload(isEnabled), targetId);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled) => EnableRobotInfraredMessageNotifyAsync(isEnabled, 0xFF);
        public Task EnableRobotInfraredMessageNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableRobotInfraredMessageNotify, Payload(isEnabled), targetId);

        /// <summary>
        /// 1 for true and 0 for false, one byte.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Notification handler that reports which infrared code arrived.
    /// </summary>
    internal sealed class RobotToRobotInfraredMessageReceivedNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal RobotToRobotInfraredMessageReceivedNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.RobotToRobotInfraredMessageReceivedNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // One byte is needed. Only the first byte is read, as the code; extra bytes are
            // ignored.
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            var infraredCode = data[i++];
            (_toy as IOnRobotToRobotInfraredMessageReceivedNotify)?.OnRobotToRobotInfraredMessageReceivedNotify(new RobotToRobotInfraredMessageReceivedNotifyEventArgs(new ResponseStatus(source), infraredCode));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Sends one infrared code together with four per-direction strength bytes.
    /// </summary>
    internal sealed class SendInfraredMessageCommand : ISendInfraredMessageCommand, ISendInfraredMessageTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SendInfraredMessageCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SendInfraredMessage, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSendInfraredMessageResponse)?.OnSendInfraredMessageResponse(new SendInfraredMessageResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with 0xFF as the target; the five message bytes are unchanged.
        /// </summary>
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => SendInfraredMessage(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, 0xFF);
        public void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SendInfraredMessage, Payload(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength), targetId);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength) => SendInfraredMessageAsync(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength, 0xFF);
        public Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SendInfraredMessage, Payload(infraredCode, frontStrength, leftStrength, rightStrength, rearStrength), targetId);

        /// <summary>
        /// Five single bytes in fixed order: code, front, left, right, rear. For example, code 1
        /// with strengths 64, 0, 0, 64 gives 01 40 00 00 40.
        /// </summary>
        private static byte[] Payload(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength)
        {
            var data = new List<byte>();
            data.Add(infraredCode);
            data.Add(frontStrength);
            data.Add(leftStrength);
            data.Add(rightStrength);
            data.Add(rearStrength);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Switches sensitivity-based collision notifications on or off.
    /// SensitivityBasedCollisionDetectedNotifyCommand decodes the resulting messages.
    /// </summary>
    internal sealed class EnableSensitivityBasedCollisionDetectionNotifyCommand : IEnableSensitivityBasedCollisionDetectionNotifyCommand, IEnableSensitivityBasedCollisionDetectionNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableSensitivityBasedCollisionDetectionNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableSensitivityBasedCollisionDetectionNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableSensitivityBasedCollisionDetectionNotifyResponse)?.OnEnableSensitivityBasedCollisionDetectionNotifyResponse(new EnableSensitivityBasedCollisionDetectionNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled) => EnableSensitivityBasedCollisionDetectionNotify(isEnabled, 0xFF);
        public void EnableSensitivityBasedCollisionDetectionNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableSensitivityBasedCollisionDetectionNotify, Payload(isEnabled), targetId);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled) => EnableSensitivityBasedCollisionDetectionNotifyAsync(isEnabled, 0xFF);
        public Task EnableSensitivityBasedCollisionDetectionNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableSensitivityBasedCollisionDetectionNotify, Payload(isEnabled), targetId);

        /// <summary>
        /// 1 for true and 0 for false, one byte.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Notification handler that decodes a single 64-bit time value.
    /// </summary>
    internal sealed class SensitivityBasedCollisionDetectedNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SensitivityBasedCollisionDetectedNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.SensitivityBasedCollisionDetectedNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Eight bytes are needed for the UInt64. Shorter messages raise no event.
            if (data == null || data.Length < 8)
                return;
            int i = 0;
            // One big-endian UInt64; for example, 00 00 00 00 00 00 03 E8 gives 1000. The value is
            // passed on as is, with no unit conversion.
            var time = BitConverter.ToUInt64(data.Skip(i).Take(8).Reverse().ToArray(), 0); i += 8;
            (_toy as IOnSensitivityBasedCollisionDetectedNotify)?.OnSensitivityBasedCollisionDetectedNotify(new SensitivityBasedCollisionDetectedNotifyEventArgs(new ResponseStatus(source), time));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Switches motor current notifications on or off. MotorCurrentNotifyCommand decodes the
    /// resulting messages.
    /// </summary>
    internal sealed class EnableMotorCurrentNotifyCommand : IEnableMotorCurrentNotifyCommand, IEnableMotorCurrentNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableMotorCurrentNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableMotorCurrentNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableMotorCurrentNotifyResponse)?.OnEnableMotorCurrentNotifyResponse(new EnableMotorCurrentNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableMotorCurrentNotify(bool isEnabled) => EnableMotorCurrentNotify(isEnabled, 0xFF);
        public void EnableMotorCurrentNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableMotorCurrentNotify, Payload(isEnabled), targetId);
        public Task EnableMotorCurrentNotifyAsync(bool isEnabled) => EnableMotorCurrentNotifyAsync(isEnabled, 0xFF);
        public Task EnableMotorCurrentNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableMotorCurrentNotify, Payload(isEnabled), targetId);

        /// <summary>
        /// 1 for true and 0 for false, one byte.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Notification handler for motor current messages: two floats and a 64-bit counter.
    /// </summary>
    internal sealed class MotorCurrentNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal MotorCurrentNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.MotorCurrentNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Sixteen bytes: two 4-byte floats, then an 8-byte UInt64. Anything shorter is dropped
            // without an event.
            if (data == null || data.Length < 16)
                return;
            int i = 0;
            // The left value is read at offset 0 and the right at offset 4. Swapping these two
            // reads would swap the sides reported to the toy.
            var leftMotorCurrent = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            var rightMotorCurrent = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            // upTime occupies bytes 8 to 15, most significant first.
            var upTime = BitConverter.ToUInt64(data.Skip(i).Take(8).Reverse().ToArray(), 0); i += 8;
            (_toy as IOnMotorCurrentNotify)?.OnMotorCurrentNotify(new MotorCurrentNotifyEventArgs(new ResponseStatus(source), leftMotorCurrent, rightMotorCurrent, upTime));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Switches motor thermal protection notifications on or off.
    /// MotorThermalProtectionStatusNotifyCommand decodes the resulting messages.
    /// </summary>
    internal sealed class EnableMotorThermalProtectionStatusNotifyCommand : IEnableMotorThermalProtectionStatusNotifyCommand, IEnableMotorThermalProtectionStatusNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableMotorThermalProtectionStatusNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableMotorThermalProtectionStatusNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableMotorThermalProtectionStatusNotifyResponse)?.OnEnableMotorThermalProtectionStatusNotifyResponse(new EnableMotorThermalProtectionStatusNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableMotorThermalProtectionStatusNotify(bool isEnabled) => EnableMotorThermalProtectionStatusNotify(isEnabled, 0xFF);
        public void EnableMotorThermalProtectionStatusNotify(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableMotorThermalProtectionStatusNotify, Payload(isEnabled), targetId);
        public Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled) => EnableMotorThermalProtectionStatusNotifyAsync(isEnabled, 0xFF);
        public Task EnableMotorThermalProtectionStatusNotifyAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableMotorThermalProtectionStatusNotify, Payload(isEnabled), targetId);

        /// <summary>
        /// 1 for true and 0 for false, one byte.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Notification handler for per-motor temperature and protection status.
    /// </summary>
    internal sealed class MotorThermalProtectionStatusNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal MotorThermalProtectionStatusNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.MotorThermalProtectionStatusNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Ten bytes: for each side a 4-byte float followed by a 1-byte status, left side
            // first. Shorter messages raise no event.
            if (data == null || data.Length < 10)
                return;
            int i = 0;
            var leftMotorTemperature = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            // The cast does not check the byte against the named members of
            // ThermalProtectionStatus. An unknown byte becomes an unnamed enum value rather than
            // an error.
            var leftMotorStatus = (ThermalProtectionStatus)data[i++];
            // The right temperature starts at offset 5, straight after the left status byte, not
            // at an aligned offset.
            var rightMotorTemperature = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            var rightMotorStatus = (ThermalProtectionStatus)data[i++];
            (_toy as IOnMotorThermalProtectionStatusNotify)?.OnMotorThermalProtectionStatusNotify(new MotorThermalProtectionStatusNotifyEventArgs(new ResponseStatus(source), leftMotorTemperature, leftMotorStatus, rightMotorTemperature, rightMotorStatus));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Requests temperatures for one motor. The event built from the reply does not include the
    /// requested motor index, so the reply alone does not say which motor it concerns.
    /// </summary>
    internal sealed class GetMotorTemperatureCommand : IGetMotorTemperatureCommand, IGetMotorTemperatureTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetMotorTemperatureCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetMotorTemperature, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Eight bytes hold two big-endian floats. Shorter replies are dropped without an
            // event.
            if (data == null || data.Length < 8)
                return;
            int i = 0;
            // The winding coil value comes first at offset 0, and the case value follows at offset
            // 4.
            var windingCoilTemperature = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            var caseTemperature = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            (_toy as IOnGetMotorTemperatureResponse)?.OnGetMotorTemperatureResponse(new GetMotorTemperatureResponseEventArgs(new ResponseStatus(source), windingCoilTemperature, caseTemperature));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetMotorTemperature(MotorIndexes motorIndex) => GetMotorTemperature(motorIndex, 0xFF);
        public void GetMotorTemperature(MotorIndexes motorIndex, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetMotorTemperature, Payload(motorIndex), targetId);
        public Task GetMotorTemperatureAsync(MotorIndexes motorIndex) => GetMotorTemperatureAsync(motorIndex, 0xFF);
        public Task GetMotorTemperatureAsync(MotorIndexes motorIndex, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetMotorTemperature, Payload(motorIndex), targetId);

        /// <summary>
        /// One byte holding the motor index. In the default unchecked context the cast keeps only
        /// the low eight bits of the enum's underlying value.
        /// </summary>
        private static byte[] Payload(MotorIndexes motorIndex)
        {
            var data = new List<byte>();
            data.Add((byte)motorIndex);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Requests the thermal protection status with a null payload. The reply uses the same layout
    /// as the notification.
    /// </summary>
    internal sealed class GetMotorThermalProtectionStatusCommand : IGetMotorThermalProtectionStatusCommand, IGetMotorThermalProtectionStatusTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetMotorThermalProtectionStatusCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetMotorThermalProtectionStatus, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Same ten-byte layout and decoding as MotorThermalProtectionStatusNotifyCommand: left
            // float and status, then right float and status, raised through the response interface
            // instead.
            if (data == null || data.Length < 10)
                return;
            int i = 0;
            var leftMotorTemperature = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            // As in the notification, the status byte is cast to the enum without any check
            // against its named members.
            var leftMotorStatus = (ThermalProtectionStatus)data[i++];
            var rightMotorTemperature = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            var rightMotorStatus = (ThermalProtectionStatus)data[i++];
            (_toy as IOnGetMotorThermalProtectionStatusResponse)?.OnGetMotorThermalProtectionStatusResponse(new GetMotorThermalProtectionStatusResponseEventArgs(new ResponseStatus(source), leftMotorTemperature, leftMotorStatus, rightMotorTemperature, rightMotorStatus));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetMotorThermalProtectionStatus() => GetMotorThermalProtectionStatus(0xFF);
        public void GetMotorThermalProtectionStatus(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetMotorThermalProtectionStatus, null, targetId);
        public Task GetMotorThermalProtectionStatusAsync() => GetMotorThermalProtectionStatusAsync(0xFF);
        public Task GetMotorThermalProtectionStatusAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetMotorThermalProtectionStatus, null, targetId);
    }

    /// <summary>
    /// Switches color detection on or off with a one-byte flag. Notifications for it are configured
    /// separately by EnableColorDetectionNotifyCommand.
    /// </summary>
    internal sealed class EnableColorDetectionCommand : IEnableColorDetectionCommand, IEnableColorDetectionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableColorDetectionCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableColorDetection, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableColorDetectionResponse)?.OnEnableColorDetectionResponse(new EnableColorDetectionResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableColorDetection(bool isEnabled) => EnableColorDetection(isEnabled, 0xFF);
        public void EnableColorDetection(bool isEnabled, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableColorDetection, Payload(isEnabled), targetId);
        public Task EnableColorDetectionAsync(bool isEnabled) => EnableColorDetectionAsync(isEnabled, 0xFF);
        public Task EnableColorDetectionAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableColorDetection, Payload(isEnabled), targetId);

        /// <summary>
        /// 1 for true and 0 for false, one byte.
        /// </summary>
        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    /// <summary>
    /// Configures color detection notifications with a flag, a 16-bit interval and a one-byte
    /// minimum confidence threshold.
    /// </summary>
    internal sealed class EnableColorDetectionNotifyCommand : IEnableColorDetectionNotifyCommand, IEnableColorDetectionNotifyTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableColorDetectionNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableColorDetectionNotify, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableColorDetectionNotifyResponse)?.OnEnableColorDetectionNotifyResponse(new EnableColorDetectionNotifyResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold) => EnableColorDetectionNotify(isEnabled, interval, minimumConfidenceThreshold, 0xFF);
        public void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableColorDetectionNotify, Payload(isEnabled, interval, minimumConfidenceThreshold), targetId);
        public Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold) => EnableColorDetectionNotifyAsync(isEnabled, interval, minimumConfidenceThreshold, 0xFF);
        public Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableColorDetectionNotify, Payload(isEnabled, interval, minimumConfidenceThreshold), targetId);

        /// <summary>
        /// Four bytes: flag (1 or 0), interval big-endian in 2 bytes, then the threshold byte. For
        /// example, true, 100 and 50 give 01 00 64 32. The interval and threshold are sent even
        /// when isEnabled is false.
        /// </summary>
        private static byte[] Payload(bool isEnabled, ushort interval, byte minimumConfidenceThreshold)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            data.AddRange(BitConverter.GetBytes(interval).Reverse());
            data.Add(minimumConfidenceThreshold);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Requests the ambient light value with a null payload. The reply is one float.
    /// </summary>
    internal sealed class GetAmbientLightSensorValueCommand : IGetAmbientLightSensorValueCommand, IGetAmbientLightSensorValueTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetAmbientLightSensorValueCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetAmbientLightSensorValue, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Four bytes are needed for the float. Shorter replies raise no event.
            if (data == null || data.Length < 4)
                return;
            int i = 0;
            // Big-endian single-precision float; for example, 42 C8 00 00 gives 100.0.
            var ambientLightValue = BitConverter.ToSingle(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            (_toy as IOnGetAmbientLightSensorValueResponse)?.OnGetAmbientLightSensorValueResponse(new GetAmbientLightSensorValueResponseEventArgs(new ResponseStatus(source), ambientLightValue));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetAmbientLightSensorValue() => GetAmbientLightSensorValue(0xFF);
        public void GetAmbientLightSensorValue(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetAmbientLightSensorValue, null, targetId);
        public Task GetAmbientLightSensorValueAsync() => GetAmbientLightSensorValueAsync(0xFF);
        public Task GetAmbientLightSensorValueAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetAmbientLightSensorValue, null, targetId);
    }

    /// <summary>
    /// Requests the current detected color reading with a null payload under its own Sensor id.
    /// </summary>
    internal sealed class GetCurrentDetectedColorReadingCommand : IGetCurrentDetectedColorReadingCommand, IGetCurrentDetectedColorReadingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetCurrentDetectedColorReadingCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetCurrentDetectedColorReading, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnGetCurrentDetectedColorReadingResponse)?.OnGetCurrentDetectedColorReadingResponse(new GetCurrentDetectedColorReadingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Forwards with 0xFF as the target.
        /// </summary>
        public void GetCurrentDetectedColorReading() => GetCurrentDetectedColorReading(0xFF);
        public void GetCurrentDetectedColorReading(byte targetId) => _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetCurrentDetectedColorReading, null, targetId);
        public Task GetCurrentDetectedColorReadingAsync() => GetCurrentDetectedColorReadingAsync(0xFF);
        public Task GetCurrentDetectedColorReadingAsync(byte targetId) => _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.GetCurrentDetectedColorReading, null, targetId);
    }
}
