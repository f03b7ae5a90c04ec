/*
 * Sends the 0x1d/0x1b request with no payload to a toy, either directly or awaited, and delivers
 * the reply to the toy as a byte array. The constructor registers this instance for that pair.
 * HandleApiReponse copies the reply bytes into event args along with the status and hands them to
 * the toy when it implements IOnGetPendingUpdateForProcessorsResponse. Public overloads that omit
 * the target id send to byte.MaxValue.
 */
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware {
    internal sealed class GetPendingUpdateForProcessorsCommand :
        IGetPendingUpdateForProcessorsCommand,
        IGetPendingUpdateForProcessorsTargetCommand,
        IApiResponseHandler {
        private readonly Toy _toy;
        
        internal GetPendingUpdateForProcessorsCommand(Toy toy) {
            _toy = toy;
            
            _toy.RegisterApiResponseHandler(0x1d, 0x1b, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source) {
            // A null or empty reply returns before any event is raised.
            if (data == null || data.Length == 0) {
                return;
            }
            System.Collections.Generic.List<byte> inArray = new System.Collections.Generic.List<byte>(data);
            int index = 0;
            System.Collections.Generic.List<byte> value_byteList = new System.Collections.Generic.List<byte>();
            // Copies one byte per pass and stops at dataLength or at 255 bytes, whichever comes
            // first: dataLength 3 gives three bytes and 300 gives 255; a dataLength larger than
            // data.Length makes GetRange throw once index passes the end.
            for (int i = 0; i < 255; i++) {
                if (index >= dataLength) {
                    break;
                }
                byte num = inArray.GetRange(index, 1)[0];
                index += 1;
                value_byteList.Add(num);
            }
            GetPendingUpdateForProcessorsResponseEventArgs args = new GetPendingUpdateForProcessorsResponseEventArgs(new ResponseStatus(source), value_byteList.ToArray());
            (_toy as IOnGetPendingUpdateForProcessorsResponse)?.OnGetPendingUpdateForProcessorsResponse(args);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) {
        }
        
        public void GetPendingUpdateForProcessors() {
            byte defaultTarget = byte.MaxValue;
            GetPendingUpdateForProcessorsInternal(defaultTarget);
        }
        
        public void GetPendingUpdateForProcessors(byte targetId) {
            GetPendingUpdateForProcessorsInternal(targetId);
        }
                                        
        private void GetPendingUpdateForProcessorsInternal(byte targetId) {
            // A null payload means the request carries no parameters.
            _toy.SendApiCommand(0x1d, 0x1b, null, targetId);
        }
                
        public async Task GetPendingUpdateForProcessorsAsync() {
            byte defaultTarget = byte.MaxValue;
            await GetPendingUpdateForProcessorsInternalAsync(defaultTarget);
        }
        
        public async Task GetPendingUpdateForProcessorsAsync(byte targetId) {
            await GetPendingUpdateForProcessorsInternalAsync(targetId);
        }
        
        private async Task GetPendingUpdateForProcessorsInternalAsync(byte targetId) {
            await _toy.SendApiCommandAsync(0x1d, 0x1b, null, targetId);
        }
    }
}
