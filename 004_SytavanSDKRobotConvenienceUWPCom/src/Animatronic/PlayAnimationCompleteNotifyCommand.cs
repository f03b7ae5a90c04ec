/*
 * Turns a play-animation-complete notification into an event carrying the index of the finished
 * animation. At construction the command registers itself with its Toy under device 23, command
 * 17. Each matching response has its first two payload bytes decoded. The result is handed, with a
 * status built from the source id, to the Toy if the Toy implements
 * IOnPlayAnimationCompleteNotify. Failure callbacks are ignored.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    /// <summary>
    /// Class to execute the API command and will be called from Robot.
    /// </summary>
    internal sealed class PlayAnimationCompleteNotifyCommand : IApiResponseHandler
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 17;

        private readonly Toy _toy;

        internal PlayAnimationCompleteNotifyCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DeviceId, CommandId, this);
		}

		void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
		{
			// Null or empty payloads are dropped without raising an event.
			if (data is null || data.Length == 0) return;

            List<byte> payload = new List<byte>(data);
            int x = 0;
            // The index arrives most significant byte first, so the two bytes are reversed before
            // BitConverter reads them on a little-endian host: bytes 0x01, 0x2C become 300.
            var animationIndexAsList = payload.GetRange(x, 2);
            animationIndexAsList.Reverse();
            var animationIndex = BitConverter.ToUInt16(animationIndexAsList.ToArray(), 0);
            x += 2;

			var responseStatus = new ResponseStatus(source);
			var args = new PlayAnimationCompleteNotifyEventArgs(responseStatus, animationIndex);
			var handler = _toy as IOnPlayAnimationCompleteNotify;

			handler?.OnPlayAnimationCompleteNotify(args);
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
		{
		}
    }

#nullable enable
    public sealed class PlayAnimationCompleteNotifyEventArgs : System.EventArgs
    {
        public ushort AnimationIndex { get; private set; }
        public IResponseStatus ResponseStatus { get; private set; }

        public PlayAnimationCompleteNotifyEventArgs(IResponseStatus responseStatus, ushort animationIndex)
        {
            this.AnimationIndex = animationIndex;
            this.ResponseStatus = responseStatus;
        }
    }
#nullable disable
}
