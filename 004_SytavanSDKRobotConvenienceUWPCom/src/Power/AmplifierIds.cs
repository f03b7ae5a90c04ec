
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
