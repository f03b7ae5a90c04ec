using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell
{
    /// <summary>
    /// Event Arguments for the IOnGetApiProtocolVersionResponse
    /// </summary>
    public sealed class GetApiProtocolVersionResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the current API Protocol Version high byte. (Major Revision)
        /// </summary>
        /// <value>Returns the current API Protocol Version high byte. (Major
        /// Revision)</value>
        public Byte MajorRevision { get; private set; }
        /// <summary>
        /// Returns the current API Protocol Version low byte. (Minor Revision ;
        /// Protocol updated when commands are added/removed or when commands are
        /// changed.)
        /// </summary>
        /// <value>Returns the current API Protocol Version low byte. (Minor Revision
        /// ; Protocol updated when commands are added/removed or when commands are
        /// changed.)</value>
        public Byte MinorRevision { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="GetApiProtocolVersionResponseEventArgs"/>
        /// class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="majorRevision">Returns the current API Protocol Version high byte. (Major
        /// Revision)</param>
        /// <param name="minorRevision">Returns the current API Protocol Version low byte. (Minor
        /// Revision ; Protocol updated when commands are added/removed or when
        /// commands are changed.)</param>
        public GetApiProtocolVersionResponseEventArgs(IResponseStatus responseStatus, 
            Byte majorRevision, 
            Byte minorRevision)
        {
            
            MajorRevision = majorRevision;
            
            MinorRevision = minorRevision;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnGetApiProtocolVersionResponse which user can implement.
    /// </summary>
    public interface IOnGetApiProtocolVersionResponse
    {
        /// <summary>
        /// Triggered when a GetApiProtocolVersion response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnGetApiProtocolVersionResponse(GetApiProtocolVersionResponseEventArgs e);
    }
    /// <summary>
    /// Shell command 16/1; the reply holds the major then minor protocol version byte.
    /// </summary>
    internal sealed class GetApiProtocolVersionCommand : IGetApiProtocolVersionCommand, IGetApiProtocolVersionTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal GetApiProtocolVersionCommand(Toy toy)
        {
            _toy = toy;
            // Registration must use the same 16/1 pair as the send for the reply to arrive.
            _toy.RegisterApiResponseHandler(16, 1, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // Only null or empty is rejected; a one-byte reply makes the second GetRange throw.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            // Byte 0 is the major revision, byte 1 the minor; 0x02 0x05 reads as version 2.5.
            List<byte> data0 = (new List<byte>(data)).GetRange(offset, 1);
            Byte majorRevision = data0[0];
            offset += 1;
            List<byte> data1 = (new List<byte>(data)).GetRange(offset, 1);
            Byte minorRevision = data1[0];
            offset += 1;
    
            var e = new GetApiProtocolVersionResponseEventArgs(new ResponseStatus(source), 
                majorRevision, 
                minorRevision);
            (_toy as IOnGetApiProtocolVersionResponse)?.OnGetApiProtocolVersionResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// Returns the currently implemented API Protocol Version - Sent primarily as a
        /// means to detect supported protocol features in the future.
        /// 
        /// The protocol format is A.B where as
        /// Major revisions or peripheral breaking changes increment A and backward
        /// compatible changes incrememnt B.
        /// </summary>
        public void GetApiProtocolVersion()
        {
            byte targetId = 0xFF;
            GetApiProtocolVersionInternal(targetId);
        }
        /// <summary>
        /// Returns the currently implemented API Protocol Version - Sent primarily as a
        /// means to detect supported protocol features in the future.
        /// 
        /// The protocol format is A.B where as
        /// Major revisions or peripheral breaking changes increment A and backward
        /// compatible changes incrememnt B.
        /// </summary>
        public void GetApiProtocolVersion(byte targetId)
        {
            GetApiProtocolVersionInternal(targetId);
        }
        private void GetApiProtocolVersionInternal(byte targetId)
        {
        
            // The query has no payload and is sent to the target byte given.
            _toy.SendApiCommand(16, 1, null, targetId);
            
        }
        /// <summary>
        /// Returns the currently implemented API Protocol Version - Sent primarily as a
        /// means to detect supported protocol features in the future.
        /// 
        /// The protocol format is A.B where as
        /// Major revisions or peripheral breaking changes increment A and backward
        /// compatible changes incrememnt B.
        /// </summary>
        public async Task GetApiProtocolVersionAsync()
        {
            byte targetId = 0xFF;
            await GetApiProtocolVersionInternalAsync(targetId);
        }
        /// <summary>
        /// Returns the currently implemented API Protocol Version - Sent primarily as a
        /// means to detect supported protocol features in the future.
        /// 
        /// The protocol format is A.B where as
        /// Major revisions or peripheral breaking changes increment A and backward
        /// compatible changes incrememnt B.
        /// </summary>
        public async Task GetApiProtocolVersionAsync(byte targetId)
        {
            await GetApiProtocolVersionInternalAsync(targetId);
        }
        private async Task GetApiProtocolVersionInternalAsync(byte targetId)
        {
        
            await _toy.SendApiCommandAsync(16, 1, null, targetId);
            
        }
    }
}
