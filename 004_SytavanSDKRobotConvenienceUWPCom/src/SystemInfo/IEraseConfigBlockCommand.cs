/*
 * A config block erase request that takes a uint magicSafetyNumber, as a void call or an awaitable
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IEraseConfigBlockCommand {
        void EraseConfigBlock( uint magicSafetyNumber );
        Task EraseConfigBlockAsync( uint magicSafetyNumber );
    }
}
