/*
 * Each class wraps one command of the basic device group and follows the same path. The
 * constructor registers the instance with its Toy as the handler for that command id. The
 * Roll/Set/Get methods build a payload and pass it to the Toy's blocking or Task-returning send.
 * When a reply arrives, HandleApiReponse turns it into event args, which reach the Toy only if the
 * Toy implements the matching IOn...Response interface. Overloads without a target id forward
 * 0xFF, and multi-byte fields go out most significant byte first. The HandleApiFailure bodies are
 * empty, so a failure reply produces no callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// Sends the drive command: a speed, a signed heading, a mode and a reverse flag, packed into
    /// five bytes.
    /// </summary>
    internal sealed class RollCommand : IRollCommand, IRollTargetCommand, IApiResponseHandler
    {
        /// <summary>
        /// The Toy this command sends through and reports replies to, fixed for the instance's
        /// lifetime.
        /// </summary>
        private readonly Toy _toy;

        internal RollCommand(Toy toy)
        {
            _toy = toy;
            // Replies for the (SytavanBasic, Roll) pair are routed to this object from now on.
            // Because this happens in the constructor, it precedes every send made through the
            // instance.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.Roll, this);
        }

        /// <summary>
        /// The reply body is not read; only the source byte goes into ResponseStatus. A Toy that
        /// does not implement IOnRollResponse gets nothing, because the as-cast yields null and ?.
        /// skips the call.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnRollResponse)?.OnRollResponse(new RollResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// The overloads without a target id send to target 0xFF; the other overloads pass the
        /// caller's id unchanged.
        /// </summary>
        public void Roll(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag) => Roll(velocity, heading, state, reverseFlag, 0xFF);
        public void Roll(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag, byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.Roll, Payload(velocity, heading, state, reverseFlag), targetId);
        public Task RollAsync(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag) => RollAsync(velocity, heading, state, reverseFlag, 0xFF);
        public Task RollAsync(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag, byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.Roll, Payload(velocity, heading, state, reverseFlag), targetId);

        /// <summary>
        /// Layout is [velocity, heading high, heading low, mode, flag]. Example: velocity 100,
        /// heading 270 (0x010E) gives 64 01 0E followed by the mode and flag bytes.
        /// </summary>
        private static byte[] Payload(byte velocity, short heading, RollModes state, ReverseFlags reverseFlag)
        {
            var data = new List<byte>();
            data.Add(velocity);
            // BitConverter emits the host's byte order, which is little-endian on the usual
            // Windows hosts, so Reverse puts the high byte first. A negative heading such as -1 is
            // sent as FF FF; no range check is made.
            data.AddRange(BitConverter.GetBytes(heading).Reverse());
            data.Add((byte)state);
            data.Add((byte)reverseFlag);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Configures periodic sensor streaming with a 13-byte payload: two 16-bit counts, a 32-bit
    /// mask, a packet count and a second 32-bit mask.
    /// </summary>
    internal sealed class SetDataStreamingCommand : ISetDataStreamingCommand, ISetDataStreamingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetDataStreamingCommand(Toy toy)
        {
            _toy = toy;
            // Registers for the SetDataStreaming command id; the reply carries only a status.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetDataStreaming, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetDataStreamingResponse)?.OnSetDataStreamingResponse(new SetDataStreamingResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetDataStreaming(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2) => SetDataStreaming(divisor, numSamplesPerPacket, mask1, packetCount, mask2, 0xFF);
        public void SetDataStreaming(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2, byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetDataStreaming, Payload(divisor, numSamplesPerPacket, mask1, packetCount, mask2), targetId);
        public Task SetDataStreamingAsync(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2) => SetDataStreamingAsync(divisor, numSamplesPerPacket, mask1, packetCount, mask2, 0xFF);
        public Task SetDataStreamingAsync(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2, byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetDataStreaming, Payload(divisor, numSamplesPerPacket, mask1, packetCount, mask2), targetId);

        /// <summary>
        /// Field order is fixed: divisor (2 bytes), numSamplesPerPacket (2), mask1 (4), packetCount
        /// (1), mask2 (4). Example: mask1 0x00000080 becomes 00 00 00 80 at offsets 4 to 7.
        /// </summary>
        private static byte[] Payload(ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2)
        {
            var data = new List<byte>();
            data.AddRange(BitConverter.GetBytes(divisor).Reverse());
            data.AddRange(BitConverter.GetBytes(numSamplesPerPacket).Reverse());
            data.AddRange(BitConverter.GetBytes(mask1).Reverse());
            // The single-byte count sits between the two masks. Reordering these lines shifts
            // mask2 and changes what the device reads.
            data.Add(packetCount);
            data.AddRange(BitConverter.GetBytes(mask2).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Sets the locator's flag byte and its x, y and yaw values, each a signed 16-bit big-endian
    /// field.
    /// </summary>
    internal sealed class ConfigureLocatorCommand : IConfigureLocatorCommand, IConfigureLocatorTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ConfigureLocatorCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.ConfigureLocator, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnConfigureLocatorResponse)?.OnConfigureLocatorResponse(new ConfigureLocatorResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void ConfigureLocator(byte flag, short x, short y, short yaw) => ConfigureLocator(flag, x, y, yaw, 0xFF);
        public void ConfigureLocator(byte flag, short x, short y, short yaw, byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.ConfigureLocator, Payload(flag, x, y, yaw), targetId);
        public Task ConfigureLocatorAsync(byte flag, short x, short y, short yaw) => ConfigureLocatorAsync(flag, x, y, yaw, 0xFF);
        public Task ConfigureLocatorAsync(byte flag, short x, short y, short yaw, byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.ConfigureLocator, Payload(flag, x, y, yaw), targetId);

        /// <summary>
        /// Builds a 7-byte payload: the flag, then x, y and yaw, two bytes each. Example: x = -5
        /// (0xFFFB) is written as FF FB.
        /// </summary>
        private static byte[] Payload(byte flag, short x, short y, short yaw)
        {
            var data = new List<byte>();
            data.Add(flag);
            data.AddRange(BitConverter.GetBytes(x).Reverse());
            data.AddRange(BitConverter.GetBytes(y).Reverse());
            data.AddRange(BitConverter.GetBytes(yaw).Reverse());
            return data.ToArray();
        }
    }

    /// <summary>
    /// Starts or configures self-levelling, with four boolean options and three one-byte limits.
    /// </summary>
    internal sealed class SelfLevelCommand : ISelfLevelCommand, ISelfLevelTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SelfLevelCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SelfLevel, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSelfLevelResponse)?.OnSelfLevelResponse(new SelfLevelResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SelfLevel(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy) => SelfLevel(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy, 0xFF);
        public void SelfLevel(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy, byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SelfLevel, Payload(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy), targetId);
        public Task SelfLevelAsync(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy) => SelfLevelAsync(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy, 0xFF);
        public Task SelfLevelAsync(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy, byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SelfLevel, Payload(start, keepHeading, sleepAfter, turnControlSystemOn, angleLimit, timeout, accuracy), targetId);

        /// <summary>
        /// Builds a 7-byte payload. Each bool becomes exactly 0 or 1, followed by angleLimit,
        /// timeout and accuracy as given. Example: start and sleepAfter true, the others false,
        /// gives 01 00 01 00.
        /// </summary>
        private static byte[] Payload(bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy)
        {
            var data = new List<byte>();
            data.Add((byte)(start ? 1 : 0));
            data.Add((byte)(keepHeading ? 1 : 0));
            data.Add((byte)(sleepAfter ? 1 : 0));
            data.Add((byte)(turnControlSystemOn ? 1 : 0));
            data.Add(angleLimit);
            data.Add(timeout);
            data.Add(accuracy);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Sets the back LED brightness with a one-byte payload that passes the value straight through,
    /// from 0 to 255.
    /// </summary>
    internal sealed class SetBackLedBrightnessCommand : ISetBackLedBrightnessCommand, ISetBackLedBrightnessTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetBackLedBrightnessCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetBackLedBrightness, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnSetBackLedBrightnessResponse)?.OnSetBackLedBrightnessResponse(new SetBackLedBrightnessResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetBackLedBrightness(byte brightness) => SetBackLedBrightness(brightness, 0xFF);
        public void SetBackLedBrightness(byte brightness, byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetBackLedBrightness, Payload(brightness), targetId);
        public Task SetBackLedBrightnessAsync(byte brightness) => SetBackLedBrightnessAsync(brightness, 0xFF);
        public Task SetBackLedBrightnessAsync(byte brightness, byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetBackLedBrightness, Payload(brightness), targetId);

        private static byte[] Payload(byte brightness)
        {
            var data = new List<byte>();
            data.Add(brightness);
            return data.ToArray();
        }
    }

    /// <summary>
    /// Requests the temperature and hands the raw reply bytes to the Toy without parsing them.
    /// </summary>
    internal sealed class GetTemperatureCommand : IGetTemperatureCommand, IGetTemperatureTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetTemperatureCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.GetTemperature, this);
        }

        /// <summary>
        /// Because i is 0, Skip takes the whole reply, and ToArray copies it into a new array, so
        /// the event args do not share the caller's buffer. A zero-length reply gives an empty
        /// array.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            int i = 0;
            var temperature = data.Skip(i).ToArray();
            (_toy as IOnGetTemperatureResponse)?.OnGetTemperatureResponse(new GetTemperatureResponseEventArgs(new ResponseStatus(source), temperature));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetTemperature() => GetTemperature(0xFF);
        /// <summary>
        /// The request has no arguments, so the payload is null.
        /// </summary>
        public void GetTemperature(byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.GetTemperature, null, targetId);
        public Task GetTemperatureAsync() => GetTemperatureAsync(0xFF);
        public Task GetTemperatureAsync(byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.GetTemperature, null, targetId);
    }

    /// <summary>
    /// Reads the persistent option flags: a 32-bit big-endian bit field split into seven booleans.
    /// </summary>
    internal sealed class GetPersistentOptionsCommand : IGetPersistentOptionsCommand, IGetPersistentOptionsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetPersistentOptionsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.GetOptionFlags, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A reply shorter than four bytes is dropped, and no callback reaches the Toy.
            if (data == null || data.Length < 4)
                return;
            // Only the first four bytes are read, most significant first; any extra bytes are
            // ignored. Example: 00 00 00 05 gives 5, which is bits 0 and 2 set.
            var bits = (FeatureSettings)BitConverter.ToUInt32(data.Take(4).Reverse().ToArray(), 0);
            // Each HasFlag test reads one FeatureSettings bit. Unset bits give false, and bits
            // with no named member are ignored.
            var disableSleepInCharger = bits.HasFlag(FeatureSettings.DisableSleepInCharger);
            var enableVectorDrive = bits.HasFlag(FeatureSettings.EnableVectorDrive);
            var disableSelfLevelInCharger = bits.HasFlag(FeatureSettings.DisableSelfLevelInCharger);
            var enableTailLightAlwaysOn = bits.HasFlag(FeatureSettings.EnableTailLightAlwaysOn);
            var enableMotionTimeout = bits.HasFlag(FeatureSettings.EnableMotionTimeout);
            var enableGyroMaxNotify = bits.HasFlag(FeatureSettings.EnableGyroMaxNotify);
            var enableFullSpeed = bits.HasFlag(FeatureSettings.EnableFullSpeed);
            (_toy as IOnGetPersistentOptionsResponse)?.OnGetPersistentOptionsResponse(new GetPersistentOptionsResponseEventArgs(new ResponseStatus(source), disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetPersistentOptions() => GetPersistentOptions(0xFF);
        public void GetPersistentOptions(byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.GetOptionFlags, null, targetId);
        public Task GetPersistentOptionsAsync() => GetPersistentOptionsAsync(0xFF);
        public Task GetPersistentOptionsAsync(byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.GetOptionFlags, null, targetId);
    }

    /// <summary>
    /// Same decoding as the persistent options, but for the temporary-flags command id, with its
    /// own registration and callback interface.
    /// </summary>
    internal sealed class GetTemporaryOptionsCommand : IGetTemporaryOptionsCommand, IGetTemporaryOptionsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetTemporaryOptionsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.GetTemporaryOptionFlags, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The four-byte minimum applies here too; a shorter reply gives no callback.
            if (data == null || data.Length < 4)
                return;
            var bits = (FeatureSettings)BitConverter.ToUInt32(data.Take(4).Reverse().ToArray(), 0);
            var disableSleepInCharger = bits.HasFlag(FeatureSettings.DisableSleepInCharger);
            var enableVectorDrive = bits.HasFlag(FeatureSettings.EnableVectorDrive);
            var disableSelfLevelInCharger = bits.HasFlag(FeatureSettings.DisableSelfLevelInCharger);
            var enableTailLightAlwaysOn = bits.HasFlag(FeatureSettings.EnableTailLightAlwaysOn);
            var enableMotionTimeout = bits.HasFlag(FeatureSettings.EnableMotionTimeout);
            var enableGyroMaxNotify = bits.HasFlag(FeatureSettings.EnableGyroMaxNotify);
            var enableFullSpeed = bits.HasFlag(FeatureSettings.EnableFullSpeed);
            (_toy as IOnGetTemporaryOptionsResponse)?.OnGetTemporaryOptionsResponse(new GetTemporaryOptionsResponseEventArgs(new ResponseStatus(source), disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetTemporaryOptions() => GetTemporaryOptions(0xFF);
        public void GetTemporaryOptions(byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.GetTemporaryOptionFlags, null, targetId);
        public Task GetTemporaryOptionsAsync() => GetTemporaryOptionsAsync(0xFF);
        public Task GetTemporaryOptionsAsync(byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.GetTemporaryOptionFlags, null, targetId);
    }

    /// <summary>
    /// Reads the chassis identifier, a 16-bit big-endian value.
    /// </summary>
    internal sealed class GetChassisIdCommand : IGetChassisIdCommand, IGetChassisIdTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetChassisIdCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.GetChassisId, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // At least two bytes are needed; a shorter reply gives no callback.
            if (data == null || data.Length < 2)
                return;
            int i = 0;
            // The first two bytes are read high byte first. Example: 01 2C gives 0x012C = 300.
            var identifier = BitConverter.ToUInt16(data.Skip(i).Take(2).Reverse().ToArray(), 0); i += 2;
            (_toy as IOnGetChassisIdResponse)?.OnGetChassisIdResponse(new GetChassisIdResponseEventArgs(new ResponseStatus(source), identifier));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetChassisId() => GetChassisId(0xFF);
        public void GetChassisId(byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.GetChassisId, null, targetId);
        public Task GetChassisIdAsync() => GetChassisIdAsync(0xFF);
        public Task GetChassisIdAsync(byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.GetChassisId, null, targetId);
    }

    /// <summary>
    /// Requests the SKU and passes the reply bytes through unparsed, as the temperature command
    /// does.
    /// </summary>
    internal sealed class GetSkuCommand : IGetSkuCommand, IGetSkuTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSkuCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.GetSku, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            int i = 0;
            // Copies the whole reply into a new array; any decoding is left to the receiver.
            var sku = data.Skip(i).ToArray();
            (_toy as IOnGetSkuResponse)?.OnGetSkuResponse(new GetSkuResponseEventArgs(new ResponseStatus(source), sku));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetSku() => GetSku(0xFF);
        public void GetSku(byte targetId) => _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.GetSku, null, targetId);
        public Task GetSkuAsync() => GetSkuAsync(0xFF);
        public Task GetSkuAsync(byte targetId) => _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.GetSku, null, targetId);
    }
}
