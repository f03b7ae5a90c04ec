/*
 * A targeted persistent options setter with the same seven bools, in the same order, as
 * ISetPersistentOptionsCommand, then the byte targetId. The void and Task overloads list identical
 * parameters, so a change to one must be made to the other.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetPersistentOptionsTargetCommand {
        /// <summary>
        /// disableSleepInCharger and disableSelfLevelInCharger are named the opposite way to the
        /// five enable flags, so check each name before passing true. Only targetId differs in type
        /// from the rest.
        /// </summary>
        void SetPersistentOptions ( bool disableSleepInCharger, bool enableVectorDrive,
                                    bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                    bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed,
                                    byte targetId );
        Task SetPersistentOptionsAsync ( bool disableSleepInCharger, bool enableVectorDrive,
                                         bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                         bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed,
                                         byte targetId );
    }
}
