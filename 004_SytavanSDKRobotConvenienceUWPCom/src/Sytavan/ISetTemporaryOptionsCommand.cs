/*
 * A temporary options setter with the same seven bools, in the same order, as
 * ISetPersistentOptionsCommand. Only the interface and method names tell the two apart, so calling
 * the wrong one compiles without complaint.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetTemporaryOptionsCommand {
        /// <summary>
        /// Two disable flags sit among five enable flags, so true asks for opposite things
        /// depending on the parameter name; named arguments keep the seven bools from being
        /// swapped.
        /// </summary>
        void SetTemporaryOptions( bool disableSleepInCharger, bool enableVectorDrive,
                                  bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                  bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed );
        Task SetTemporaryOptionsAsync( bool disableSleepInCharger, bool enableVectorDrive,
                                       bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn,
                                       bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed );
    }
}
