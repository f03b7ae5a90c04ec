/*
 * Sends the 0x1d/0x26 command with a list of processor ids to a toy, in plain or awaitable form,
 * and passes the toy's reply back to that same toy. The constructor registers this instance as the
 * handler for the 0x1d/0x26 pair, so replies arrive in HandleApiReponse. That method wraps only
 * the source byte in a ResponseStatus and calls the toy if it implements
 * IOnClearPendingUpdateProcessorsResponse. The four public overloads funnel into two private
 * senders, and those without a target pass byte.MaxValue.
 */
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware {
    internal sealed class ClearPendingUpdateProcessorsCommand :
        IClearPendingUpdateProcessorsCommand,
        IClearPendingUpdateProcessorsTargetCommand,
        IApiResponseHandler {
        private readonly Toy _toy;
        
        internal ClearPendingUpdateProcessorsCommand(Toy toy) {
            _toy = toy;
            
            // Registers under the same id pair the senders below use, so keep the two in step.
            _toy.RegisterApiResponseHandler(0x1d, 0x26, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source) {
            // The reply payload is not read, and if the toy lacks the response interface the event
            // is dropped.
            ClearPendingUpdateProcessorsResponseEventArgs args = new ClearPendingUpdateProcessorsResponseEventArgs(new ResponseStatus(source));
            (_toy as IOnClearPendingUpdateProcessorsResponse)?.OnClearPendingUpdateProcessorsResponse(args);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) {
        }
        
        public void ClearPendingUpdateProcessors(byte[] processorIds) {
            byte defaultTarget = byte.MaxValue;
            ClearPendingUpdateProcessorsInternal(processorIds, defaultTarget);
        }
        
        public void ClearPendingUpdateProcessors(byte[] processorIds, byte targetId) {
            ClearPendingUpdateProcessorsInternal(processorIds, targetId);
        }
                                        
        private void ClearPendingUpdateProcessorsInternal(byte[] processorIds, byte targetId) {
            System.Collections.Generic.List<byte> processorIds0 = new System.Collections.Generic.List<byte>();
            // Copies at most 255 ids, so 300 ids send only the first 255; a null array throws on
            // Length.
            for (int i = 0; i < processorIds.Length && i < 255; i++) {
                processorIds0.Add(processorIds[i]);
            }
            _toy.SendApiCommand(0x1d, 0x26, processorIds0.ToArray(), targetId);
        }
                
        public async Task ClearPendingUpdateProcessorsAsync(byte[] processorIds) {
            byte defaultTarget = byte.MaxValue;
            await ClearPendingUpdateProcessorsInternalAsync(processorIds, defaultTarget);
        }
        
        public async Task ClearPendingUpdateProcessorsAsync(byte[] processorIds, byte targetId) {
            await ClearPendingUpdateProcessorsInternalAsync(processorIds, targetId);
        }
        
        private async Task ClearPendingUpdateProcessorsInternalAsync(byte[] processorIds, byte targetId) {
            System.Collections.Generic.List<byte> processorIds0 = new System.Collections.Generic.List<byte>();
            for (int i = 0; i < processorIds.Length && i < 255; i++) {
                processorIds0.Add(processorIds[i]);
            }
            await _toy.SendApiCommandAsync(0x1d, 0x26, processorIds0.ToArray(), targetId);
        }
    }
}
