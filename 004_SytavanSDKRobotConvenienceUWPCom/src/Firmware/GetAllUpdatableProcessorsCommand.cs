/*
 * Requests the list of updatable processors from a toy with the 0x1d/0x16 pair and no payload,
 * either directly or as an awaitable task. Registering in the constructor makes this instance the
 * handler for that pair. A reply becomes event args holding only the status built from the source
 * byte, and these are handed to the toy if it implements IOnGetAllUpdatableProcessorsResponse.
 * Overloads without a target id use byte.MaxValue.
 */
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware {
    internal sealed class GetAllUpdatableProcessorsCommand :
        IGetAllUpdatableProcessorsCommand,
        IGetAllUpdatableProcessorsTargetCommand,
        IApiResponseHandler {
        private readonly Toy _toy;
        
        internal GetAllUpdatableProcessorsCommand(Toy toy) {
            _toy = toy;
            
            _toy.RegisterApiResponseHandler(0x1d, 0x16, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source) {
            // Whatever bytes arrive in data are ignored here; only the status reaches the event.
            GetAllUpdatableProcessorsResponseEventArgs args = new GetAllUpdatableProcessorsResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnGetAllUpdatableProcessorsResponse)?.OnGetAllUpdatableProcessorsResponse(args);
        }
        
        /// <summary>
        /// This handler raises no event on failure.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) {
        }
        
        public void GetAllUpdatableProcessors() {
            byte defaultTarget = byte.MaxValue;
            GetAllUpdatableProcessorsInternal(defaultTarget);
        }
        
        public void GetAllUpdatableProcessors(byte targetId) {
            GetAllUpdatableProcessorsInternal(targetId);
        }
                                        
        private void GetAllUpdatableProcessorsInternal(byte targetId) {
            _toy.SendApiCommand(0x1d, 0x16, null, targetId);
        }
                
        public async Task GetAllUpdatableProcessorsAsync() {
            byte defaultTarget = byte.MaxValue;
            await GetAllUpdatableProcessorsInternalAsync(defaultTarget);
        }
        
        public async Task GetAllUpdatableProcessorsAsync(byte targetId) {
            await GetAllUpdatableProcessorsInternalAsync(targetId);
        }
        
        private async Task GetAllUpdatableProcessorsInternalAsync(byte targetId) {
            await _toy.SendApiCommandAsync(0x1d, 0x16, null, targetId);
        }
    }
}
