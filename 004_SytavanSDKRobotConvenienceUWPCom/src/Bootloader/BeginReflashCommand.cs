using System;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Bootloader
{
    /// <summary>
    /// Event Arguments for the IOnBeginReflashResponse
    /// </summary>
    public sealed class BeginReflashResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="BeginReflashResponseEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        public BeginReflashResponseEventArgs(IResponseStatus responseStatus)
        {
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnBeginReflashResponse which user can implement.
    /// </summary>
    public interface IOnBeginReflashResponse
    {
        /// <summary>
        /// Triggered when a BeginReflash response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnBeginReflashResponse(BeginReflashResponseEventArgs e);
    }
    /// <summary>
    /// Sends bootloader command 1/2 and receives its reply through the toy, which routes by the
    /// same device and command pair registered below.
    /// </summary>
    internal sealed class BeginReflashCommand : IBeginReflashCommand, IBeginReflashTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal BeginReflashCommand(Toy toy)
        {
            _toy = toy;
            // Registering in the constructor means replies can only be delivered once this object
            // exists; the pair must match the one used when sending.
            _toy.RegisterApiResponseHandler(1, 2, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // The reply carries no payload here, so only the source byte is wrapped as the status.
            var e = new BeginReflashResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnBeginReflashResponse)?.OnBeginReflashResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// Enter into reflashing mode a
        /// controlled reflash can be
        /// performed.
        /// </summary>
        public void BeginReflash()
        {
            // 0xFF is the target used when the caller gives none; every overload without a target
            // sends with it.
            byte targetId = 0xFF;
            BeginReflashInternal(targetId);
        }
        /// <summary>
        /// Enter into reflashing mode a
        /// controlled reflash can be
        /// performed.
        /// </summary>
        public void BeginReflash(byte targetId)
        {
            BeginReflashInternal(targetId);
        }
        private void BeginReflashInternal(byte targetId)
        {
        
            // No payload is sent; passing null rather than an empty array is what the command
            // expects here.
            _toy.SendApiCommand(1, 2, null, targetId);
            
        }
        /// <summary>
        /// Enter into reflashing mode a
        /// controlled reflash can be
        /// performed.
        /// </summary>
        public async Task BeginReflashAsync()
        {
            byte targetId = 0xFF;
            await BeginReflashInternalAsync(targetId);
        }
        /// <summary>
        /// Enter into reflashing mode a
        /// controlled reflash can be
        /// performed.
        /// </summary>
        public async Task BeginReflashAsync(byte targetId)
        {
            await BeginReflashInternalAsync(targetId);
        }
        private async Task BeginReflashInternalAsync(byte targetId)
        {
        
            await _toy.SendApiCommandAsync(1, 2, null, targetId);
            
        }
    }
}
