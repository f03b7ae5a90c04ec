/*
 * Requests the live sensor mask with the pair 21, 21 and reports it as a 32-bit unsigned value.
 * The constructor registers the reply handler for that pair, and the sync and async get methods
 * send an empty request to either a given target or 255. The handler decodes the first four reply
 * bytes as a big-endian number and forwards it with a status from the source byte if the toy
 * implements the matching response interface. This decoding mirrors the encoding in
 * SetDisplayLiveSensorDataCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    internal sealed class GetLiveSensorMaskCommand : IGetLiveSensorMaskCommand, IGetLiveSensorMaskTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetLiveSensorMaskCommand(Toy toy)
        {
            _toy = toy;
            // Registration and both send calls share the pair 21, 21.
            _toy.RegisterApiResponseHandler(21, 21, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty replies are dropped and raise no event.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> Data = new List<byte>(data);
            int index = 0;
            // The four bytes are reversed before BitConverter reads them, so on a little-endian
            // host the reply is read as big-endian: 00 00 01 02 becomes 02 01 00 00 and reads as
            // 0x00000102, which is 258.
            List<byte> SensorMaskBytes = Data.GetRange(index, 4); SensorMaskBytes.Reverse();
            uint SensorMask = BitConverter.ToUInt32(SensorMaskBytes.ToArray(), 0);
            index += 4;
            var p = new GetLiveSensorMaskResponseEventArgs(new ResponseStatus(source), SensorMask);
            (_toy as IOnGetLiveSensorMaskResponse)?.OnGetLiveSensorMaskResponse(p);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetLiveSensorMask()
        {
            // The fixed id 255 is used when no target is given.
            byte targetId = 255;
            GetLiveSensorMaskInternal(targetId);
        }

        public void GetLiveSensorMask(byte targetId)
        {
            GetLiveSensorMaskInternal(targetId);
        }

        private void GetLiveSensorMaskInternal(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            _toy.SendApiCommand(21, 21, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

        public async Task GetLiveSensorMaskAsync()
        {
            byte targetId = 255;
            await GetLiveSensorMaskInternalAsync(targetId);
        }

        public async Task GetLiveSensorMaskAsync(byte targetId)
        {
            await GetLiveSensorMaskInternalAsync(targetId);
        }

        private async Task GetLiveSensorMaskInternalAsync(byte targetId)
        {
#pragma warning disable IDE0037 // Use inferred member name
            await _toy.SendApiCommandAsync(21, 21, null, target: targetId);
#pragma warning restore IDE0037 // Use inferred member name
        }

    }

}
