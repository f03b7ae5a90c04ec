/*
 * Listens for SOS message notifications registered under (17, 62) and raises each one as a
 * SosMessageNotifyEventArgs on the toy when the toy implements IOnSosMessageNotify; this class
 * sends no commands.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class SosMessageNotifyCommand : IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SosMessageNotifyCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(17, 62, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {

            // A null or empty payload produces no event.
            if (data == null || data.Length == 0)
            {
                return;
            }

            List<byte> mData = new List<byte>(data);

            int index = 0;

            // Only the first byte is read and cast to SosMessages. For example, data {3, 9} yields
            // (SosMessages)3; the 9 is ignored, and so is dataLength.
            SosMessages sosMessage = (SosMessages)mData.GetRange(index, 1)[0];
            index++;

            SosMessageNotifyEventArgs eventArgs = new SosMessageNotifyEventArgs(new global::Sytavan.SDK.Robot.Convenience.UWP.API.ResponseStatus(source), sosMessage);

            if (_toy is IOnSosMessageNotify response)
            {
                response.OnSosMessageNotify(eventArgs);
            }
        }

        void global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {

        }

    }
}
