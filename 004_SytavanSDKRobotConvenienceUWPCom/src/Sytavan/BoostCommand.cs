/*
 * Encodes a boost request as a three-byte payload and sends it under DidValues.SytavanBasic with
 * id 49. The reply is reported as a BoostResponseEventArgs holding only the status from the source
 * byte. The constructor registers the instance under the same pair, and the event reaches the toy
 * only if it implements IOnBoostResponse. Overloads without a target id use 255; the sync and
 * async builders duplicate the encoding.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class BoostCommand : IBoostCommand, IBoostTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal BoostCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, 49, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var eventArgs = new BoostResponseEventArgs(new global::Sytavan.SDK.Robot.Convenience.UWP.API.ResponseStatus(source));

            if (_toy is IOnBoostResponse response)
            {
                response.OnBoostResponse(eventArgs);
            }
        }

        void global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {

        }

        public void Boost(byte time, short heading)
        {
            byte targetId = 255;

            this.BoostInternal(time, heading, targetId);
        }

        public void Boost(byte time, short heading, byte targetId)
        {
            this.BoostInternal(time, heading, targetId);
        }

        /// <summary>
        /// The payload is time first, then heading as two bytes. With heading 90 on a little-endian
        /// host, GetBytes gives 5A 00 and the reversal sends 00 5A, so the payload is {time, 0x00,
        /// 0x5A}; a heading of -1 sends FF FF.
        /// </summary>
        private void BoostInternal(byte time, short heading, byte targetId)
        {
            var values = new List<byte>();
            
            values.Add(time);

            byte[] headingBytes = BitConverter.GetBytes(heading);
            Array.Reverse(headingBytes);
            values.AddRange(headingBytes);

            this._toy.SendApiCommand(DidValues.SytavanBasic, 49, values.ToArray(), targetId);
        }

        public async Task BoostAsync(byte time, short heading)
        {
            byte targetId = 255;

            await this.BoostInternalAsync(time, heading, targetId);
        }

        public async Task BoostAsync(byte time, short heading, byte targetId)
        {
            await this.BoostInternalAsync(time, heading, targetId);
        }

        private async Task BoostInternalAsync(byte time, short heading, byte targetId)
        {
            var values = new List<byte>();

            values.Add(time);

            // This is the same encoding as BoostInternal, so keep the two in step.
            byte[] headingBytes = BitConverter.GetBytes(heading);
            Array.Reverse(headingBytes);
            values.AddRange(headingBytes);

            await this._toy.SendApiCommandAsync(DidValues.SytavanBasic, 49, values.ToArray(), targetId);
        }
    }
}
