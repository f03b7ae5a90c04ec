/*
 * A self-level request whose four bools share their names with the SelfLevelOptions bits, followed
 * by the bytes angleLimit, timeout and accuracy.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISelfLevelCommand {
        void SelfLevel( bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy );
        Task SelfLevelAsync( bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy );
    }
}
