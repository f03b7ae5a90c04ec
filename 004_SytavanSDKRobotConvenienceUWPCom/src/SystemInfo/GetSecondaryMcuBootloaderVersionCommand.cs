/*
 * Sends the pair (17, 36) with no payload and, on reply, raises a
 * GetSecondaryMcuBootloaderVersionResponseEventArgs holding only the status derived from the
 * source byte. The constructor registers this object under that pair, and the sync and async
 * request paths both end at the toy with the same pair. The reply payload is not parsed, and
 * failure replies are ignored.
 */
using System;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSecondaryMcuBootloaderVersionCommand : IGetSecondaryMcuBootloaderVersionCommand, IGetSecondaryMcuBootloaderVersionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSecondaryMcuBootloaderVersionCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 36, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The payload is never inspected, so a null array is harmless here. The only
            // information kept is the source byte, wrapped in ResponseStatus.
            var getSecondaryMcuBootloaderVersionResponseEventArgs = new GetSecondaryMcuBootloaderVersionResponseEventArgs(
                new ResponseStatus(source));
            
            // Delivery depends on the toy implementing
            // IOnGetSecondaryMcuBootloaderVersionResponse; otherwise the event object is
            // discarded.
            if (_toy is IOnGetSecondaryMcuBootloaderVersionResponse)
            {
                (_toy as IOnGetSecondaryMcuBootloaderVersionResponse).OnGetSecondaryMcuBootloaderVersionResponse(getSecondaryMcuBootloaderVersionResponseEventArgs);
            }
        }
        /// <summary>
        /// No event is raised on failure, so a caller waiting for the response callback is never
        /// told that the request failed.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetSecondaryMcuBootloaderVersion()
        {
            // Target id 255 is the default for the overloads that take no target. The other
            // overloads send exactly the byte given.
            byte targetId = 255;
            GetSecondaryMcuBootloaderVersionInternal(targetId);
        }

        public void GetSecondaryMcuBootloaderVersion(byte targetId)
        {
            GetSecondaryMcuBootloaderVersionInternal(targetId);
        }

        private void GetSecondaryMcuBootloaderVersionInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 36, null, targetId);
        }

        public async Task GetSecondaryMcuBootloaderVersionAsync()
        {
            byte targetId = 255;
            await GetSecondaryMcuBootloaderVersionInternalAsync(targetId);
        }

        public async Task GetSecondaryMcuBootloaderVersionAsync(byte targetId)
        {
            await GetSecondaryMcuBootloaderVersionInternalAsync(targetId);
        }

        private async Task GetSecondaryMcuBootloaderVersionInternalAsync(byte targetId)
        {

            // The async path awaits the toy's send, so exceptions from it flow into the returned
            // Task.
            await _toy.SendApiCommandAsync(17, 36, null, targetId);
        }
    }
}
