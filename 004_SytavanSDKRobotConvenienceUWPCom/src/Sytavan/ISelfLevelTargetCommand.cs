/*
 * A targeted self-level with the same four flags and three byte limits as ISelfLevelCommand, in
 * the same order, and targetId added last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISelfLevelTargetCommand {
        void SelfLevel( bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy, byte targetId );
        Task SelfLevelAsync( bool start, bool keepHeading, bool sleepAfter, bool turnControlSystemOn, byte angleLimit, byte timeout, byte accuracy, byte targetId );
    }
}
