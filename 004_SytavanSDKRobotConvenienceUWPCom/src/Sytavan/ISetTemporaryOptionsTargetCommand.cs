/*
 * A targeted temporary options setter with the seven bools in the same order as
 * ISetTemporaryOptionsCommand, then the byte targetId. Its parameter list matches
 * ISetPersistentOptionsTargetCommand exactly, so only the method name picks temporary over
 * persistent.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetTemporaryOptionsTargetCommand {
        /// <summary>
        /// As in the untargeted form, disableSleepInCharger and disableSelfLevelInCharger are named
        /// the opposite way to the enable flags; targetId is the only non-bool and must stay last.
        /// </summary>
        void SetTemporaryOptions ( bool disableSleepInCharger, bool enableVectorDrive,
                                   bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                   bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed,
                                   byte targetId );
        Task SetTemporaryOptionsAsync ( bool disableSleepInCharger, bool enableVectorDrive,
                                        bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                        bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed,
                                        byte targetId );
    }
}
