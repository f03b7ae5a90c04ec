/*
 * Five handlers for device 0x15, registered in their constructors on command ids 0x18 to 0x1C. Two
 * send a one-byte on/off flag, one sends an empty request, and the other two only receive. Each
 * incoming reply is checked for length, decoded, and passed with a ResponseStatus built from the
 * source byte to the Toy's matching IOn callback, when the Toy implements it. Too-short replies
 * and failure replies raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class EnableAnimationCompleteAsyncsCommand : IEnableAnimationCompleteAsyncsCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableAnimationCompleteAsyncsCommand(Toy toy)
        {
            _toy = toy;
            // The same pair, 0x15/0x18, is used both to register for replies and to send below.
            _toy.RegisterApiResponseHandler(0x15, 0x18, this);
        }

        /// <summary>
        /// The reply payload is not read; only the source byte reaches the args.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableAnimationCompleteAsyncsResponse)?.OnEnableAnimationCompleteAsyncsResponse(new EnableAnimationCompleteAsyncsResponseEventArgs(new ResponseStatus(source)));
        }

        /// <summary>
        /// Failure replies are ignored: no callback or event is raised for them.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// The forms without a target forward with targetId 0xFF.
        /// </summary>
        public void EnableAnimationCompleteAsyncs(bool isEnabled) => EnableAnimationCompleteAsyncs(isEnabled, 0xFF);
        public void EnableAnimationCompleteAsyncs(bool isEnabled, byte targetId) => _toy.SendApiCommand(0x15, 0x18, Payload(isEnabled), targetId);
        public Task EnableAnimationCompleteAsyncsAsync(bool isEnabled) => EnableAnimationCompleteAsyncsAsync(isEnabled, 0xFF);
        public Task EnableAnimationCompleteAsyncsAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(0x15, 0x18, Payload(isEnabled), targetId);

        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            // One byte, 1 or 0: EnableAnimationCompleteAsyncs(true) sends 01 and false sends 00.
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    internal sealed class EnableDisplayProtectionAsyncsCommand : IEnableDisplayProtectionAsyncsCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EnableDisplayProtectionAsyncsCommand(Toy toy)
        {
            _toy = toy;
            // The next command id after the animation complete enable, 0x19, with the same
            // one-byte flag payload.
            _toy.RegisterApiResponseHandler(0x15, 0x19, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            (_toy as IOnEnableDisplayProtectionAsyncsResponse)?.OnEnableDisplayProtectionAsyncsResponse(new EnableDisplayProtectionAsyncsResponseEventArgs(new ResponseStatus(source)));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EnableDisplayProtectionAsyncs(bool isEnabled) => EnableDisplayProtectionAsyncs(isEnabled, 0xFF);
        public void EnableDisplayProtectionAsyncs(bool isEnabled, byte targetId) => _toy.SendApiCommand(0x15, 0x19, Payload(isEnabled), targetId);
        public Task EnableDisplayProtectionAsyncsAsync(bool isEnabled) => EnableDisplayProtectionAsyncsAsync(isEnabled, 0xFF);
        public Task EnableDisplayProtectionAsyncsAsync(bool isEnabled, byte targetId) => _toy.SendApiCommandAsync(0x15, 0x19, Payload(isEnabled), targetId);

        private static byte[] Payload(bool isEnabled)
        {
            var data = new List<byte>();
            data.Add((byte)(isEnabled ? 1 : 0));
            return data.ToArray();
        }
    }

    internal sealed class GetAnimationCompleteStatusCommand : IGetAnimationCompleteStatusCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetAnimationCompleteStatusCommand(Toy toy)
        {
            _toy = toy;
            // Registered on 0x15/0x1A for the status reply decoded below.
            _toy.RegisterApiResponseHandler(0x15, 0x1A, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply is dropped rather than reported with a guessed status.
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            // Any nonzero byte reads as true, so 02 counts as complete just like 01.
            var animationComplete = data[i++] != 0;
            (_toy as IOnGetAnimationCompleteStatusResponse)?.OnGetAnimationCompleteStatusResponse(new GetAnimationCompleteStatusResponseEventArgs(new ResponseStatus(source), animationComplete));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetAnimationCompleteStatus() => GetAnimationCompleteStatus(0xFF);
        /// <summary>
        /// The request carries no payload; null is handed to SendApiCommand as is.
        /// </summary>
        public void GetAnimationCompleteStatus(byte targetId) => _toy.SendApiCommand(0x15, 0x1A, null, targetId);
        public Task GetAnimationCompleteStatusAsync() => GetAnimationCompleteStatusAsync(0xFF);
        public Task GetAnimationCompleteStatusAsync(byte targetId) => _toy.SendApiCommandAsync(0x15, 0x1A, null, targetId);
    }

    /// <summary>
    /// Receive-only: there is no send method, and it decodes 0x15/0x1B messages.
    /// </summary>
    internal sealed class AnimationCompleteAsyncCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal AnimationCompleteAsyncCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x15, 0x1B, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Fewer than four bytes cannot hold the id; bytes past the fourth are ignored.
            if (data == null || data.Length < 4)
                return;
            int i = 0;
            // Reversing before BitConverter makes a little-endian host read the bytes big-endian:
            // 00 00 01 02 gives id 258.
            var animationId = BitConverter.ToUInt32(data.Skip(i).Take(4).Reverse().ToArray(), 0); i += 4;
            (_toy as IOnAnimationCompleteAsync)?.OnAnimationCompleteAsync(new AnimationCompleteAsyncEventArgs(new ResponseStatus(source), animationId));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }

    /// <summary>
    /// Receive-only like AnimationCompleteAsyncCommand, fed by 0x15/0x1C.
    /// </summary>
    internal sealed class DisplayProtectionChangedAsyncCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal DisplayProtectionChangedAsyncCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x15, 0x1C, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length < 1)
                return;
            int i = 0;
            // The enum cast does not check range, so a byte with no named ProtectionStatuses
            // member still reaches the event.
            var protectionStatus = (ProtectionStatuses)data[i++];
            (_toy as IOnDisplayProtectionChangedAsync)?.OnDisplayProtectionChangedAsync(new DisplayProtectionChangedAsyncEventArgs(new ResponseStatus(source), protectionStatus));
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
    }
}
