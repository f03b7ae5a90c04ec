/*
 * The targeted erase takes magicSafetyNumber first and the byte targetId second, with matching
 * void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IEraseConfigBlockTargetCommand {
        void EraseConfigBlock( uint magicSafetyNumber, byte targetId );
        Task EraseConfigBlockAsync( uint magicSafetyNumber, byte targetId );
    }
}
