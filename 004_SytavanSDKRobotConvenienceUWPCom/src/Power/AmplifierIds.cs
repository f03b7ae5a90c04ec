using Sytavan.SDK.Robot.Core.Commands.Power;
using Sytavan.SDK.Robot.Core.Commands.Power.Device;
using Sytavan.SDK.Robot.Core.Commands.Power.Types;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// IDs of the amplifiers on GarvoVia.
    /// </summary>
    public enum AmplifierIds
    {
        /// <summary>
        /// Left motor.
        /// </summary>
        LeftMotor = 0,

        /// <summary>
        /// Right motor.
        /// </summary>
        RightMotor = 1,

    }

}
