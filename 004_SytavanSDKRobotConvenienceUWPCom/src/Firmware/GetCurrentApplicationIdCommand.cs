/*
 * Asks a toy for its current application id with the 0x1d/0x15 pair and no payload, and turns the
 * reply into an ApplicationIds value. The constructor registers this instance for that pair, so
 * replies come to HandleApiReponse. It reads one byte and hands event args with the status and
 * that value to the toy when the toy implements IOnGetCurrentApplicationIdResponse. Public
 * overloads without a target send to byte.MaxValue.
 */
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware {
    internal sealed class GetCurrentApplicationIdCommand :
        IGetCurrentApplicationIdCommand,
        IGetCurrentApplicationIdTargetCommand,
        IApiResponseHandler {
        private readonly Toy _toy;
        
        internal GetCurrentApplicationIdCommand(Toy toy) {
            _toy = toy;
            
            _toy.RegisterApiResponseHandler(0x1d, 0x15, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source) {
            // A null or empty reply raises no event, which also keeps the one-byte read below in
            // range.
            if (data == null || data.Length == 0) {
                return;
            }
            System.Collections.Generic.List<byte> inArray = new System.Collections.Generic.List<byte>(data);
            int index = 0;
            // Only the first byte is used, cast unchecked to the enum; for data {2, 7}, context is
            // (ApplicationIds)2 and the 7 is ignored.
            ApplicationIds context = (ApplicationIds)inArray.GetRange(index, 1)[0];
            index += 1;
            GetCurrentApplicationIdResponseEventArgs args = new GetCurrentApplicationIdResponseEventArgs(new ResponseStatus(source), context);
            (_toy as IOnGetCurrentApplicationIdResponse)?.OnGetCurrentApplicationIdResponse(args);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) {
        }
        
        public void GetCurrentApplicationId() {
            byte defaultTarget = byte.MaxValue;
            GetCurrentApplicationIdInternal(defaultTarget);
        }
        
        public void GetCurrentApplicationId(byte targetId) {
            GetCurrentApplicationIdInternal(targetId);
        }
                                        
        private void GetCurrentApplicationIdInternal(byte targetId) {
            _toy.SendApiCommand(0x1d, 0x15, null, targetId);
        }
                
        public async Task GetCurrentApplicationIdAsync() {
            byte defaultTarget = byte.MaxValue;
            await GetCurrentApplicationIdInternalAsync(defaultTarget);
        }
        
        public async Task GetCurrentApplicationIdAsync(byte targetId) {
            await GetCurrentApplicationIdInternalAsync(targetId);
        }
        
        private async Task GetCurrentApplicationIdInternalAsync(byte targetId) {
            await _toy.SendApiCommandAsync(0x1d, 0x15, null, targetId);
        }
    }
}
