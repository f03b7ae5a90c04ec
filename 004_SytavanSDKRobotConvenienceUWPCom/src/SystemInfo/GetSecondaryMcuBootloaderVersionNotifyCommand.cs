/*
 * Decodes a message delivered under the pair (17, 37) into three big-endian 16-bit fields and
 * passes them to the toy as a GetSecondaryMcuBootloaderVersionNotifyEventArgs. The class only
 * registers itself and handles incoming payloads; it sends nothing. Fields sit at byte offsets 0,
 * 2 and 4, so a complete payload is six bytes.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSecondaryMcuBootloaderVersionNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSecondaryMcuBootloaderVersionNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 37, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only null and empty arrays are filtered out. Shorter non-empty payloads make
            // GetRange throw ArgumentException partway through parsing.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // The two bytes are reversed before BitConverter reads them, which turns wire order
            // {0x00, 0x05} into the value 5 on a little-endian host.
            List<byte> orgPidMsb = listData.GetRange(index, 2);
            orgPidMsb.Reverse();
            var orgPid = BitConverter.ToUInt16(orgPidMsb.ToArray(), 0);
            index += 2;

            List<byte> newPidMsb = listData.GetRange(index, 2);
            newPidMsb.Reverse();
            var newPid = BitConverter.ToUInt16(newPidMsb.ToArray(), 0);
            index += 2;

            List<byte> pticMsb = listData.GetRange(index, 2);
            pticMsb.Reverse();
            var ptic = BitConverter.ToUInt16(pticMsb.ToArray(), 0);
            index += 2;

            var getSecondaryMcuBootloaderVersionNotifyEventArgs = new GetSecondaryMcuBootloaderVersionNotifyEventArgs(
                new ResponseStatus(source),
                orgPid,
                newPid,
                ptic);
            
            // If the toy lacks IOnGetSecondaryMcuBootloaderVersionNotify, the three decoded values
            // go nowhere.
            if (_toy is IOnGetSecondaryMcuBootloaderVersionNotify)
            {
                (_toy as IOnGetSecondaryMcuBootloaderVersionNotify).OnGetSecondaryMcuBootloaderVersionNotify(getSecondaryMcuBootloaderVersionNotifyEventArgs);
            }
        }
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }
    }
}
