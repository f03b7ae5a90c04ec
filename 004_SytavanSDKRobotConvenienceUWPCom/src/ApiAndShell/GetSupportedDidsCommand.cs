using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell
{
    /// <summary>
    /// Event Arguments for the IOnGetSupportedDidsResponse
    /// </summary>
    public sealed class GetSupportedDidsResponseEventArgs : EventArgs
    {
        /// <summary>
        /// A repeated list of DID bytes that identifies the messages supported by
        /// the device.
        /// </summary>
        /// <value>A repeated list of DID bytes that identifies the messages
        /// supported by the device.</value>
        public Byte[] Dids { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="GetSupportedDidsResponseEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="dids">A repeated list of DID bytes that identifies the messages supported by
        /// the device.</param>
        public GetSupportedDidsResponseEventArgs(IResponseStatus responseStatus, 
            Byte[] dids)
        {
            
            Dids = dids;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnGetSupportedDidsResponse which user can implement.
    /// </summary>
    public interface IOnGetSupportedDidsResponse
    {
        /// <summary>
        /// Triggered when a GetSupportedDids response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnGetSupportedDidsResponse(GetSupportedDidsResponseEventArgs e);
    }
    /// <summary>
    /// Shell command 16/5: lists supported devices as one byte each.
    /// </summary>
    internal sealed class GetSupportedDidsCommand : IGetSupportedDidsCommand, IGetSupportedDidsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal GetSupportedDidsCommand(Toy toy)
        {
            _toy = toy;
            // Same 16/5 pair as the send below.
            _toy.RegisterApiResponseHandler(16, 5, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // An empty or null reply is dropped without an event.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            List<byte> data0 = new List<byte>(data);
            List<Byte> dids = new List<Byte>();
    
            // Loop ends at dataLength; the 9999 cap only guards against a runaway length.
            for (int i = 0; i < 9999; i++)
            {
                if (offset >= dataLength)
                {
                    break;
                }
                List<byte> data0_0 = data0.GetRange(offset, 1);
                Byte did = data0_0[0];
                offset += 1;
                dids.Add(did);
            }
    
            var e = new GetSupportedDidsResponseEventArgs(new ResponseStatus(source), 
                dids.ToArray());
            (_toy as IOnGetSupportedDidsResponse)?.OnGetSupportedDidsResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// Returns a list of all supported DIDs.
        /// </summary>
        public void GetSupportedDids()
        {
            byte targetId = 0xFF;
            GetSupportedDidsInternal(targetId);
        }
        /// <summary>
        /// Returns a list of all supported DIDs.
        /// </summary>
        public void GetSupportedDids(byte targetId)
        {
            GetSupportedDidsInternal(targetId);
        }
        private void GetSupportedDidsInternal(byte targetId)
        {
        
            // The query has no payload.
            _toy.SendApiCommand(16, 5, null, targetId);
            
        }
        /// <summary>
        /// Returns a list of all supported DIDs.
        /// </summary>
        public async Task GetSupportedDidsAsync()
        {
            byte targetId = 0xFF;
            await GetSupportedDidsInternalAsync(targetId);
        }
        /// <summary>
        /// Returns a list of all supported DIDs.
        /// </summary>
        public async Task GetSupportedDidsAsync(byte targetId)
        {
            await GetSupportedDidsInternalAsync(targetId);
        }
        private async Task GetSupportedDidsInternalAsync(byte targetId)
        {
        
            await _toy.SendApiCommandAsync(16, 5, null, targetId);
            
        }
    }
}
