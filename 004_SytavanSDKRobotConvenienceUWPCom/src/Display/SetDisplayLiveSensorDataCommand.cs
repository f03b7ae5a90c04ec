/*
 * Sends a 32-bit sensor mask to the toy with the pair 21, 20. The mask is written big-endian, the
 * same layout GetLiveSensorMaskCommand decodes. The constructor registers the object for replies
 * to the pair. Those replies carry only a status, which is passed to the toy when it implements
 * the matching response interface. The sync and async methods each encode the mask themselves, and
 * the overloads without a target send to 255.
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
    internal sealed class SetDisplayLiveSensorDataCommand : ISetDisplayLiveSensorDataCommand, ISetDisplayLiveSensorDataTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal SetDisplayLiveSensorDataCommand(Toy toy)
        {
            _toy = toy;
            // Registration uses the same pair as both send calls.
            _toy.RegisterApiResponseHandler(21, 20, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply payload is ignored; only the status from the source byte reaches the
            // event.
            var p = new SetDisplayLiveSensorDataResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnSetDisplayLiveSensorDataResponse)?.OnSetDisplayLiveSensorDataResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetDisplayLiveSensorData(uint sensorMask)
        {
            byte targetId = 255;
            SetDisplayLiveSensorDataInternal(sensorMask, targetId);
        }

        public void SetDisplayLiveSensorData(uint sensorMask, byte targetId)
        {
            SetDisplayLiveSensorDataInternal(sensorMask, targetId);
        }

        private void SetDisplayLiveSensorDataInternal(uint sensorMask, byte targetId)
        {
            List<byte> Data = new List<byte>();
            // The bytes are reversed after GetBytes so that on a little-endian host the mask is
            // sent big-endian: 258 (0x00000102) gives 02 01 00 00, which is sent as 00 00 01 02.
            var sensorMaskBytes = BitConverter.GetBytes(sensorMask); Array.Reverse(sensorMaskBytes);
            Data.AddRange(sensorMaskBytes);
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 20, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task SetDisplayLiveSensorDataAsync(uint sensorMask)
        {
            // No target id means the fixed id 255.
            byte targetId = 255;
            await SetDisplayLiveSensorDataInternalAsync(sensorMask, targetId);
        }

        public async Task SetDisplayLiveSensorDataAsync(uint sensorMask, byte targetId)
        {
            await SetDisplayLiveSensorDataInternalAsync(sensorMask, targetId);
        }

        private async Task SetDisplayLiveSensorDataInternalAsync(uint sensorMask, byte targetId)
        {
            List<byte> Data = new List<byte>();
            // The encoding matches the synchronous path exactly and must stay that way.
            var sensorMaskBytes = BitConverter.GetBytes(sensorMask); Array.Reverse(sensorMaskBytes);
            Data.AddRange(sensorMaskBytes);
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 20, Data.ToArray(), target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
