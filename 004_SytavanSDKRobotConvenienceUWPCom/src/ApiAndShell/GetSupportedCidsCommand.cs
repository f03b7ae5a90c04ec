using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell
{
    /// <summary>
    /// Event Arguments for the IOnGetSupportedCidsResponse
    /// </summary>
    public sealed class GetSupportedCidsResponseEventArgs : EventArgs
    {
        /// <summary>
        /// A repeated list of CIDs that is issued in response to a request by DID
        /// byte. Identifies the supported commands for the queried device.
        /// </summary>
        /// <value>A repeated list of CIDs that is issued in response to a request by
        /// DID byte. Identifies the supported commands for the queried
        /// device.</value>
        public Byte[] Cids { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="GetSupportedCidsResponseEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="cids">A repeated list of CIDs that is issued in response to a request by
        /// DID byte. Identifies the supported commands for the queried
        /// device.</param>
        public GetSupportedCidsResponseEventArgs(IResponseStatus responseStatus, 
            Byte[] cids)
        {
            
            Cids = cids;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnGetSupportedCidsResponse which user can implement.
    /// </summary>
    public interface IOnGetSupportedCidsResponse
    {
        /// <summary>
        /// Triggered when a GetSupportedCids response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnGetSupportedCidsResponse(GetSupportedCidsResponseEventArgs e);
    }
    /// <summary>
    /// Shell command 16/6: asks which commands one device supports; the reply is a list of
    /// single-byte CIDs.
    /// </summary>
    internal sealed class GetSupportedCidsCommand : IGetSupportedCidsCommand, IGetSupportedCidsTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal GetSupportedCidsCommand(Toy toy)
        {
            _toy = toy;
            // Same 16/6 pair as the send below.
            _toy.RegisterApiResponseHandler(16, 6, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // An empty or null reply raises no event, so "no CIDs" cannot be told apart from "no
            // reply".
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            List<byte> data0 = new List<byte>(data);
            List<Byte> cids = new List<Byte>();
    
            // The 9999 cap is far above any single payload, so in practice dataLength ends the
            // loop.
            for (int i = 0; i < 9999; i++)
            {
                // Uses dataLength; if it exceeds data.Length, GetRange throws.
                if (offset >= dataLength)
                {
                    break;
                }
                List<byte> data0_0 = data0.GetRange(offset, 1);
                Byte cid = data0_0[0];
                offset += 1;
                cids.Add(cid);
            }
    
            var e = new GetSupportedCidsResponseEventArgs(new ResponseStatus(source), 
                cids.ToArray());
            (_toy as IOnGetSupportedCidsResponse)?.OnGetSupportedCidsResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// Returns a repeated list of CIDs that is issued in response to a request by DID
        /// byte. Identifies the supported commands for the queried device.
        /// </summary>
        /// <param name="did">Device ID</param> 
        public void GetSupportedCids(Byte did)
        {
            byte targetId = 0xFF;
            GetSupportedCidsInternal(did, targetId);
        }
        /// <summary>
        /// Returns a repeated list of CIDs that is issued in response to a request by DID
        /// byte. Identifies the supported commands for the queried device.
        /// </summary>
        /// <param name="did">Device ID</param> 
        public void GetSupportedCids(Byte did, byte targetId)
        {
            GetSupportedCidsInternal(did, targetId);
        }
        private void GetSupportedCidsInternal(Byte did, byte targetId)
        {
            List<byte> sendList = new List<byte>();
            // The payload is the one device byte being queried.
            sendList.Add(did);
        
            _toy.SendApiCommand(16, 6, sendList.ToArray(), targetId);
        }
        /// <summary>
        /// Returns a repeated list of CIDs that is issued in response to a request by DID
        /// byte. Identifies the supported commands for the queried device.
        /// </summary>
        /// <param name="did">Device ID</param> 
        public async Task GetSupportedCidsAsync(Byte did)
        {
            byte targetId = 0xFF;
            await GetSupportedCidsInternalAsync(did, targetId);
        }
        /// <summary>
        /// Returns a repeated list of CIDs that is issued in response to a request by DID
        /// byte. Identifies the supported commands for the queried device.
        /// </summary>
        /// <param name="did">Device ID</param> 
        public async Task GetSupportedCidsAsync(Byte did, byte targetId)
        {
            await GetSupportedCidsInternalAsync(did, targetId);
        }
        private async Task GetSupportedCidsInternalAsync(Byte did, byte targetId)
        {
            List<byte> sendList = new List<byte>();
            sendList.Add(did);
        
            await _toy.SendApiCommandAsync(16, 6, sendList.ToArray(), targetId);
        }
    }
}
