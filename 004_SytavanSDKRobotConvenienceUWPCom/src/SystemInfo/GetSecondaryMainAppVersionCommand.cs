/*
 * Sends the pair (17, 23) to the toy and, when a reply arrives, raises a
 * GetSecondaryMainAppVersionResponseEventArgs that carries only a status built from the source
 * byte. The constructor registers this object under the same pair the send methods use. The reply
 * handler never reads the payload, and failures raise nothing. Parameterless overloads target 255;
 * the others forward the caller's target id.
 */
using System;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSecondaryMainAppVersionCommand : IGetSecondaryMainAppVersionCommand, IGetSecondaryMainAppVersionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSecondaryMainAppVersionCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 23, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Neither data nor dataLength is read, so a null or empty payload still produces an
            // event. That event holds only the ResponseStatus made from source.
            var getSecondaryMainAppVersionResponseEventArgs = new GetSecondaryMainAppVersionResponseEventArgs(
                new ResponseStatus(source));
            
            // The event reaches the toy only through IOnGetSecondaryMainAppVersionResponse;
            // otherwise it is discarded.
            if (_toy is IOnGetSecondaryMainAppVersionResponse)
            {
                (_toy as IOnGetSecondaryMainAppVersionResponse).OnGetSecondaryMainAppVersionResponse(getSecondaryMainAppVersionResponseEventArgs);
            }
        }
        /// <summary>
        /// A failure reply produces no callback, so success and failure cannot be told apart from
        /// this class alone.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetSecondaryMainAppVersion()
        {
            byte targetId = 255;
            GetSecondaryMainAppVersionInternal(targetId);
        }

        public void GetSecondaryMainAppVersion(byte targetId)
        {
            GetSecondaryMainAppVersionInternal(targetId);
        }

        private void GetSecondaryMainAppVersionInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 23, null, targetId);
        }

        public async Task GetSecondaryMainAppVersionAsync()
        {
            byte targetId = 255;
            await GetSecondaryMainAppVersionInternalAsync(targetId);
        }

        public async Task GetSecondaryMainAppVersionAsync(byte targetId)
        {
            await GetSecondaryMainAppVersionInternalAsync(targetId);
        }

        private async Task GetSecondaryMainAppVersionInternalAsync(byte targetId)
        {

            // Exceptions thrown by SendApiCommandAsync surface through the Task returned from the
            // public async overloads.
            await _toy.SendApiCommandAsync(17, 23, null, targetId);
        }
    }
}
