using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell
{
    /// <summary>
    /// Event Arguments for the IOnPingResponse
    /// </summary>
    public sealed class PingResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Data bytes from the request echoed back in the response.
        /// </summary>
        /// <value>Data bytes from the request echoed back in the response.</value>
        public Byte[] Data { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="PingResponseEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="data">Data bytes from the request echoed back in the response.</param>
        public PingResponseEventArgs(IResponseStatus responseStatus, 
            Byte[] data)
        {
            
            Data = data;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnPingResponse which user can implement.
    /// </summary>
    public interface IOnPingResponse
    {
        /// <summary>
        /// Triggered when a Ping response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnPingResponse(PingResponseEventArgs e);
    }
    /// <summary>
    /// Shell command 16/0 echoes back up to 16 payload bytes.
    /// </summary>
    internal sealed class PingCommand : IPingCommand, IPingTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal PingCommand(Toy toy)
        {
            _toy = toy;
            // Same 16/0 pair as the send below.
            _toy.RegisterApiResponseHandler(16, 0, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // An empty reply raises no event, so a ping sent with no data gets no callback even if
            // it is answered.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            List<byte> data0 = new List<byte>(data);
            List<Byte> echoedData = new List<Byte>();
    
            // At most 16 echoed bytes are kept, matching the send limit below.
            for (int i = 0; i < 16; i++)
            {
                // Uses dataLength; if it exceeds data.Length, GetRange throws.
                if (offset >= dataLength)
                {
                    break;
                }
                List<byte> data0_0 = data0.GetRange(offset, 1);
                Byte echoedByte = data0_0[0];
                offset += 1;
                echoedData.Add(echoedByte);
            }
    
            var e = new PingResponseEventArgs(new ResponseStatus(source), 
                echoedData.ToArray());
            (_toy as IOnPingResponse)?.OnPingResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// The Ping command is used to verify the responsiveness of the peripheral by
        /// sending a user-defined binary payload. Byte length of Request Data +
        /// Protocol Framing is limited to 20bytes. The peripheral will echo back the
        /// data. Required functionality for all peripherals.
        /// </summary>
        /// <param name="data">Up to 16, 8-bit bytes that will be returned in
        /// the response.</param> 
        public void Ping(Byte[] data)
        {
            byte targetId = 0xFF;
            PingInternal(data, targetId);
        }
        /// <summary>
        /// The Ping command is used to verify the responsiveness of the peripheral by
        /// sending a user-defined binary payload. Byte length of Request Data +
        /// Protocol Framing is limited to 20bytes. The peripheral will echo back the
        /// data. Required functionality for all peripherals.
        /// </summary>
        /// <param name="data">Up to 16, 8-bit bytes that will be returned in
        /// the response.</param> 
        public void Ping(Byte[] data, byte targetId)
        {
            PingInternal(data, targetId);
        }
        private void PingInternal(Byte[] data, byte targetId)
        {
            List<byte> sendList = new List<byte>();
            // Input longer than 16 bytes is cut silently to the first 16; a null array throws.
            for (int i = 0; i < data.Length && i < 16; i++)
            {
                sendList.Add(data[i]);
            }
        
            _toy.SendApiCommand(16, 0, sendList.ToArray(), targetId);
        }
        /// <summary>
        /// The Ping command is used to verify the responsiveness of the peripheral by
        /// sending a user-defined binary payload. Byte length of Request Data +
        /// Protocol Framing is limited to 20bytes. The peripheral will echo back the
        /// data. Required functionality for all peripherals.
        /// </summary>
        /// <param name="data">Up to 16, 8-bit bytes that will be returned in
        /// the response.</param> 
        public async Task PingAsync(Byte[] data)
        {
            byte targetId = 0xFF;
            await PingInternalAsync(data, targetId);
        }
        /// <summary>
        /// The Ping command is used to verify the responsiveness of the peripheral by
        /// sending a user-defined binary payload. Byte length of Request Data +
        /// Protocol Framing is limited to 20bytes. The peripheral will echo back the
        /// data. Required functionality for all peripherals.
        /// </summary>
        /// <param name="data">Up to 16, 8-bit bytes that will be returned in
        /// the response.</param> 
        public async Task PingAsync(Byte[] data, byte targetId)
        {
            await PingInternalAsync(data, targetId);
        }
        private async Task PingInternalAsync(Byte[] data, byte targetId)
        {
            List<byte> sendList = new List<byte>();
            // Same 16-byte cut as the synchronous path; both must send identical payloads.
            for (int i = 0; i < data.Length && i < 16; i++)
            {
                sendList.Add(data[i]);
            }
        
            await _toy.SendApiCommandAsync(16, 0, sendList.ToArray(), targetId);
        }
    }
}
