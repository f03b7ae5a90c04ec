/*
 * Parses a six-byte payload delivered under the pair (17, 24) into three unsigned 16-bit values
 * and hands them to the toy as a GetSecondaryMainAppVersionNotifyEventArgs. This class has no send
 * methods; it only registers itself in the constructor and reacts in HandleApiReponse. The fields
 * are read back to back at offsets 0, 2 and 4.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSecondaryMainAppVersionNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSecondaryMainAppVersionNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 24, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data is ignored, but a payload of 1 to 5 bytes still reaches GetRange,
            // which throws ArgumentException when fewer than two bytes remain.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // Each field is big-endian on the wire. Reversing the two bytes lets BitConverter
            // decode them on a little-endian host: {0x01, 0x02} becomes {0x02, 0x01}, which gives
            // 0x0102, or 258.
            List<byte> orgPidMsb = listData.GetRange(index, 2);
            orgPidMsb.Reverse();
            var orgPid = BitConverter.ToUInt16(orgPidMsb.ToArray(), 0);
            index += 2;

            List<byte> newtPidMsb = listData.GetRange(index, 2);
            newtPidMsb.Reverse();
            var newPid = BitConverter.ToUInt16(newtPidMsb.ToArray(), 0);
            index += 2;

            List<byte> pticMsb = listData.GetRange(index, 2);
            pticMsb.Reverse();
            var ptic = BitConverter.ToUInt16(pticMsb.ToArray(), 0);
            index += 2;

            var getSecondaryMainAppVersionNotifyEventArgs = new GetSecondaryMainAppVersionNotifyEventArgs(
                new ResponseStatus(source),
                orgPid,
                newPid,
                ptic);
            
            // The decoded values are delivered only when the toy implements
            // IOnGetSecondaryMainAppVersionNotify.
            if (_toy is IOnGetSecondaryMainAppVersionNotify)
            {
                (_toy as IOnGetSecondaryMainAppVersionNotify).OnGetSecondaryMainAppVersionNotify(getSecondaryMainAppVersionNotifyEventArgs);
            }
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }
    }
}
