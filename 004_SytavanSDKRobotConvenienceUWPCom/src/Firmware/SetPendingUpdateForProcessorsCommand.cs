/*
 * Sends a list of processor ids to a toy with the id pair 29/26 and reports the ResetStrategies
 * value the reply recommends. The constructor registers the instance for that pair. Both the
 * synchronous and the async helpers copy at most 255 ids into the payload before sending, to
 * target 255 unless a target is given. The reply handler casts the first byte to ResetStrategies.
 * It passes that value, together with a ResponseStatus built from the source byte, to the toy when
 * the toy implements IOnSetPendingUpdateForProcessorsResponse.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal sealed class SetPendingUpdateForProcessorsCommand :
        ISetPendingUpdateForProcessorsCommand,
        ISetPendingUpdateForProcessorsTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal SetPendingUpdateForProcessorsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(29, 26, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply returns without a callback.
            if (data == null ||
                data.Length == 0)
            {
                return;
            }

            var pBuf = new List<byte>(data);

            int offset = 0;
            // The enum cast accepts any byte, including values that are not named members of
            // ResetStrategies; bytes after the first are ignored.
            var resetStrategyRecommendation = (ResetStrategies)pBuf.GetRange(offset, 1)[0];
            offset += 1;

            var apiResponse = new SetPendingUpdateForProcessorsResponseEventArgs(new ResponseStatus(source), resetStrategyRecommendation);
            if (this._toy is IOnSetPendingUpdateForProcessorsResponse toy)
            {
                toy.OnSetPendingUpdateForProcessorsResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void SetPendingUpdateForProcessors(byte[] processorIds)
        {
            byte targetId = 255;// UInt8::MAX,
            this.SetPendingUpdateForProcessorsInternal(processorIds, targetId);
        }

        public void SetPendingUpdateForProcessors(byte[] processorIds, byte targetId)
        {
            this.SetPendingUpdateForProcessorsInternal(processorIds, targetId);
        }

        private void SetPendingUpdateForProcessorsInternal(byte[] processorIds, byte targetId)
        {
            List<byte> commandData = new List<byte>();

            // A null processorIds throws NullReferenceException before sending. An empty array
            // sends a zero-length payload rather than null.
            for (var i = 0; i < processorIds.Length; i++)
            {
                // This caps the payload at 255 ids: for example, 300 ids send the first 255, and
                // the remaining 45 are dropped without error.
                if (i >= 255)
                {
                    break;
                }

                commandData.Add(processorIds[i]);
            }

            this._toy.SendApiCommand(29, 26, commandData.ToArray(), targetId);
        }

        public async Task SetPendingUpdateForProcessorsAsync(byte[] processorIds)
        {
            byte targetId = 255;// UInt8::MAX,
            await this.SetPendingUpdateForProcessorsInternalAsync(processorIds, targetId);
        }

        public async Task SetPendingUpdateForProcessorsAsync(byte[] processorIds, byte targetId)
        {
            await this.SetPendingUpdateForProcessorsInternalAsync(processorIds, targetId);
        }
        private async Task SetPendingUpdateForProcessorsInternalAsync(byte[] processorIds, byte targetId)
        {
            List<byte> commandData = new List<byte>();

            // The async helper applies the same 255-id cap and ordering as the synchronous one.
            for (var i = 0; i < processorIds.Length; i++)
            {
                if (i >= 255)
                {
                    break;
                }

                commandData.Add(processorIds[i]);
            }

            await this._toy.SendApiCommandAsync(29, 26, commandData.ToArray(), targetId);
        }
    }
}
