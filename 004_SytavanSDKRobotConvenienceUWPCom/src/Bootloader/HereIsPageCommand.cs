using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Bootloader
{
    /// <summary>
    /// Event Arguments for the IOnHereIsPageResponse
    /// </summary>
    public sealed class HereIsPageResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="HereIsPageResponseEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        public HereIsPageResponseEventArgs(IResponseStatus responseStatus)
        {
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnHereIsPageResponse which user can implement.
    /// </summary>
    public interface IOnHereIsPageResponse
    {
        /// <summary>
        /// Triggered when a HereIsPage response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnHereIsPageResponse(HereIsPageResponseEventArgs e);
    }
    /// <summary>
    /// Sends firmware pages as command 1/3; the reply is reported through IOnHereIsPageResponse on
    /// the toy.
    /// </summary>
    internal sealed class HereIsPageCommand : IHereIsPageCommand, IHereIsPageTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal HereIsPageCommand(Toy toy)
        {
            _toy = toy;
            // Same device and command pair as the send below, so the reply reaches this handler.
            _toy.RegisterApiResponseHandler(1, 3, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            var e = new HereIsPageResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnHereIsPageResponse)?.OnHereIsPageResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// Sends a page to the currently targeted robot in binary format. Data blocks of 2^N will be
        /// sent (N > 6).
        /// </summary>
        public void HereIsPage(byte[] data)
        {
            byte targetId = 0xFF;
            HereIsPageInternal(data, targetId);
        }
        /// <summary>
        /// Sends a page to the currently targeted robot in binary format. Data blocks of 2^N will be
        /// sent (N > 6).
        /// </summary>
        public void HereIsPage(byte[] data, byte targetId)
        {
            HereIsPageInternal(data, targetId);
        }
        private void HereIsPageInternal(byte[] data, byte targetId)
        {
            // The page bytes are copied unchanged into a new array, with no length check or
            // padding; a null data array throws here before anything is sent.
            List<byte> sendList = new List<byte>();
            for (int i = 0; i < data.Length; i++)
            {
                sendList.Add(data[i]);
            }
        
            // The whole page goes out as one payload, so its size is whatever the caller passed.
            _toy.SendApiCommand(1, 3, sendList.ToArray(), targetId);
            
        }
        /// <summary>
        /// Sends a page to the currently targeted robot in binary format. Data blocks of 2^N will be
        /// sent (N > 6).
        /// </summary>
        public async Task HereIsPageAsync(byte[] data)
        {
            byte targetId = 0xFF;
            await HereIsPageInternalAsync(data, targetId);
        }
        /// <summary>
        /// Sends a page to the currently targeted robot in binary format. Data blocks of 2^N will be
        /// sent (N > 6).
        /// </summary>
        public async Task HereIsPageAsync(byte[] data, byte targetId)
        {
            await HereIsPageInternalAsync(data, targetId);
        }
        private async Task HereIsPageInternalAsync(byte[] data, byte targetId)
        {
            // Same copy as the synchronous path; both must build identical payloads.
            List<byte> sendList = new List<byte>();
            for (int i = 0; i < data.Length; i++)
            {
                sendList.Add(data[i]);
            }
        
            await _toy.SendApiCommandAsync(1, 3, sendList.ToArray(), targetId);
            
        }
    }
}
