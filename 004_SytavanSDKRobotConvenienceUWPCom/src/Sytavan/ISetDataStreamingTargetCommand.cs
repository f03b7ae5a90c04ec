/*
 * A targeted data streaming setup with the five parameters of ISetDataStreamingCommand in the same
 * order, then targetId. packetCount and targetId are both bytes, so mixing them up compiles.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetDataStreamingTargetCommand {
        void SetDataStreaming( ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2, byte targetId );
        Task SetDataStreamingAsync( ushort divisor, ushort numSamplesPerPacket, uint mask1, byte packetCount, uint mask2, byte targetId );
    }
}
