/*
 * A data streaming setup taking ushort divisor and numSamplesPerPacket, uint mask1, byte
 * packetCount and uint mask2. Note that mask2 comes after packetCount, not right after mask1.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetDataStreamingCommand {
        void SetDataStreaming( ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2 );
        Task SetDataStreamingAsync( ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2 );
    }
}
