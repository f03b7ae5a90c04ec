using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Bootloader
{
    /// <summary>
    /// Event Arguments for the IOnJumpToMainResponse
    /// </summary>
    public sealed class JumpToMainResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="JumpToMainResponseEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        public JumpToMainResponseEventArgs(IResponseStatus responseStatus)
        {
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnJumpToMainResponse which user can implement.
    /// </summary>
    public interface IOnJumpToMainResponse
    {
        /// <summary>
        /// Triggered when a JumpToMain response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnJumpToMainResponse(JumpToMainResponseEventArgs e);
    }
    /// <summary>
    /// Bootloader command 1/4; the reply is raised through IOnJumpToMainResponse when the toy
    /// implements it.
    /// </summary>
    internal sealed class JumpToMainCommand : IJumpToMainCommand, IJumpToMainTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal JumpToMainCommand(Toy toy)
        {
            _toy = toy;
            // Registering here ties the reply for 1/4 to this instance.
            _toy.RegisterApiResponseHandler(1, 4, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            var e = new JumpToMainResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnJumpToMainResponse)?.OnJumpToMainResponse(e);
        }
        
        /// <summary>
        /// Failures are ignored: no event is raised and the caller is not told.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
        /// <summary>
        /// Jump the Nordic to the main application, if the Bluetooth Service has been
        /// disabled. Has no effect if bluetooth has not been disabled.
        /// </summary>
        public void JumpToMain()
        {
            byte targetId = 0xFF;
            JumpToMainInternal(targetId);
        }
        /// <summary>
        /// Jump the Nordic to the main application, if the Bluetooth Service has been
        /// disabled. Has no effect if bluetooth has not been disabled.
        /// </summary>
        public void JumpToMain(byte targetId)
        {
            JumpToMainInternal(targetId);
        }
        private void JumpToMainInternal(byte targetId)
        {
        
            // Sends with no payload to the given target.
            _toy.SendApiCommand(1, 4, null, targetId);
            
        }
        /// <summary>
        /// Jump the Nordic to the main application, if the Bluetooth Service has been
        /// disabled. Has no effect if bluetooth has not been disabled.
        /// </summary>
        public async Task JumpToMainAsync()
        {
            byte targetId = 0xFF;
            await JumpToMainInternalAsync(targetId);
        }
        /// <summary>
        /// Jump the Nordic to the main application, if the Bluetooth Service has been
        /// disabled. Has no effect if bluetooth has not been disabled.
        /// </summary>
        public async Task JumpToMainAsync(byte targetId)
        {
            await JumpToMainInternalAsync(targetId);
        }
        private async Task JumpToMainInternalAsync(byte targetId)
        {
        
            await _toy.SendApiCommandAsync(1, 4, null, targetId);
            
        }
    }
}
