/*
 * Requests the pending update flags from a toy with the 0x1d/13 pair and no payload, and decodes
 * the reply into a 32-bit unsigned value. The constructor registers this instance for the same
 * pair, so replies reach HandleApiReponse. That method reads the first four bytes and passes the
 * status and value to the toy if it implements IOnGetPendingUpdateFlagsResponse. Overloads without
 * a target id send to byte.MaxValue.
 */
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware {
    internal sealed class GetPendingUpdateFlagsCommand :
        IGetPendingUpdateFlagsCommand,
        IGetPendingUpdateFlagsTargetCommand,
        IApiResponseHandler {
        private readonly Toy _toy;
        
        internal GetPendingUpdateFlagsCommand(Toy toy) {
            _toy = toy;
            
            // Command id 13 is 0x0d, matching the senders below.
            _toy.RegisterApiResponseHandler(0x1d, 13, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source) {
            if (data == null || data.Length == 0) {
                return;
            }
            System.Collections.Generic.List<byte> inArray = new System.Collections.Generic.List<byte>(data);
            int index = 0;
            // Reverses the first four bytes before BitConverter, so on a little-endian host the
            // bytes 00 00 01 02 give 0x00000102, which is 258; a reply of one to three bytes makes
            // GetRange throw ArgumentException.
            System.Collections.Generic.List<byte> numArray0 = inArray.GetRange(index, 4);
            numArray0.Reverse();
            uint value_uint = System.BitConverter.ToUInt32(numArray0.ToArray(), 0);
            index += 4;
            GetPendingUpdateFlagsResponseEventArgs args = new GetPendingUpdateFlagsResponseEventArgs(new ResponseStatus(source), value_uint);
            (_toy as IOnGetPendingUpdateFlagsResponse)?.OnGetPendingUpdateFlagsResponse(args);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) {
        }
        
        public void GetPendingUpdateFlags() {
            byte defaultTarget = byte.MaxValue;
            GetPendingUpdateFlagsInternal(defaultTarget);
        }
        
        public void GetPendingUpdateFlags(byte targetId) {
            GetPendingUpdateFlagsInternal(targetId);
        }
                                        
        private void GetPendingUpdateFlagsInternal(byte targetId) {
            _toy.SendApiCommand(0x1d, 13, null, targetId);
        }
                
        public async Task GetPendingUpdateFlagsAsync() {
            byte defaultTarget = byte.MaxValue;
            await GetPendingUpdateFlagsInternalAsync(defaultTarget);
        }
        
        public async Task GetPendingUpdateFlagsAsync(byte targetId) {
            await GetPendingUpdateFlagsInternalAsync(targetId);
        }
        
        private async Task GetPendingUpdateFlagsInternalAsync(byte targetId) {
            await _toy.SendApiCommandAsync(0x1d, 13, null, targetId);
        }
    }
}
