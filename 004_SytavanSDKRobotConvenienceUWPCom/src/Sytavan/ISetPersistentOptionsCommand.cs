/*
 * A persistent options setter that takes seven bools in a fixed order, from disableSleepInCharger
 * to enableFullSpeed. ISetTemporaryOptionsCommand uses exactly the same list. Every parameter is a
 * bool, so swapping two arguments compiles silently; named arguments guard against that.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetPersistentOptionsCommand {
        /// <summary>
        /// Two flags are named disable and five are named enable, so passing true asks for opposite
        /// things depending on which name it fills.
        /// </summary>
        void SetPersistentOptions( bool disableSleepInCharger, bool enableVectorDrive,
                                   bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                   bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed );
        Task SetPersistentOptionsAsync( bool disableSleepInCharger, bool enableVectorDrive,
                                        bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                        bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed );
    }
}
