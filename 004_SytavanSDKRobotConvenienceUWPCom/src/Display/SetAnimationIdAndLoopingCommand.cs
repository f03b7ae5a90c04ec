/*
 * Starts a display animation by id, with a looping flag, on the toy. Both values are packed into a
 * five-byte payload and sent with the pair 21, 16. The reply carries no values: the handler only
 * wraps the status from the source byte and forwards it when the toy implements the matching
 * response interface. The sync and async paths each build the payload on their own, so any change
 * to its layout has to be made in both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class SetAnimationIdAndLoopingCommand : ISetAnimationIdAndLoopingCommand, ISetAnimationIdAndLoopingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal SetAnimationIdAndLoopingCommand(Toy toy)
        {
            _toy = toy;
            // Registered for the same pair the send calls use, so this object receives the
            // acknowledgement for its own request.
            _toy.RegisterApiResponseHandler(21, 16, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply's data is never read; only the status built from the source byte is
            // reported.
            var p = new SetAnimationIdAndLoopingResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnSetAnimationIdAndLoopingResponse)?.OnSetAnimationIdAndLoopingResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetAnimationIdAndLooping(uint animationId, bool isLooping)
        {
            // Overloads without a target id use the fixed id 255.
            byte targetId = 255;
            SetAnimationIdAndLoopingInternal(animationId, isLooping, targetId);
        }

        public void SetAnimationIdAndLooping(uint animationId, bool isLooping, byte targetId)
        {
            SetAnimationIdAndLoopingInternal(animationId, isLooping, targetId);
        }

        private void SetAnimationIdAndLoopingInternal(uint animationId, bool isLooping, byte targetId)
        {
            List<byte> Data = new List<byte>();
            // The id's bytes are reversed after GetBytes, so on a little-endian host it goes out
            // big-endian: id 5 becomes 00 00 00 05.
            var animationIdBytes = BitConverter.GetBytes(animationId); Array.Reverse(animationIdBytes);
            Data.AddRange(animationIdBytes);
            // The flag takes one byte, 1 for true and 0 for false, so id 5 with looping gives the
            // payload 00 00 00 05 01.
            Data.Add((byte)(isLooping ? 1 : 0));
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 16, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task SetAnimationIdAndLoopingAsync(uint animationId, bool isLooping)
        {
            byte targetId = 255;
            await SetAnimationIdAndLoopingInternalAsync(animationId, isLooping, targetId);
        }

        public async Task SetAnimationIdAndLoopingAsync(uint animationId, bool isLooping, byte targetId)
        {
            await SetAnimationIdAndLoopingInternalAsync(animationId, isLooping, targetId);
        }

        private async Task SetAnimationIdAndLoopingInternalAsync(uint animationId, bool isLooping, byte targetId)
        {
            List<byte> Data = new List<byte>();
            // Builds the same five bytes as the synchronous path; keep the two identical.
            var animationIdBytes = BitConverter.GetBytes(animationId); Array.Reverse(animationIdBytes);
            Data.AddRange(animationIdBytes);
            Data.Add((byte)(isLooping ? 1 : 0));
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 16, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
