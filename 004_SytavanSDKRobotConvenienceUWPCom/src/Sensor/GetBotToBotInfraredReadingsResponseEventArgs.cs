using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    /// <summary>
    /// See Events => GetBotToBotInfraredReadingsResponseEventHandler.
    /// </summary>
    public sealed class GetBotToBotInfraredReadingsResponseEventArgs : EventArgs
    {
        /// <summary>
        /// True if another robot is detected near the front left IR transmitter or IR receiver. False if not.
        /// </summary>
        public bool FrontLeft { get; private set; }

        /// <summary>
        /// True if another robot is detected near the front right IR transmitter or IR receiver. False if not.
        /// </summary>
        public bool FrontRight { get; private set; }

        /// <summary>
        /// True if another robot is detected near the back right IR transmitter or IR receiver. False if not.
        /// </summary>
        public bool BackRight { get; private set; }

        /// <summary>
        /// True if another robot is detected near the back left IR transmitter or IR receiver. False if not.
        /// </summary>
        public bool BackLeft { get; private set; }

        /// <summary>
        /// <see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="responseStatus"><see cref="Sytavan.SDK.Robot.Convenience.UWP.API.IResponseStatus"/>.</param>
        /// <param name="frontLeft">True if another robot is detected near the front left IR transmitter or IR receiver. False if not.</param>
        /// <param name="frontRight">True if another robot is detected near the front right IR transmitter or IR receiver. False if not.</param>
        /// <param name="backRight">True if another robot is detected near the back right IR transmitter or IR receiver. False if not.</param>
        /// <param name="backLeft">True if another robot is detected near the back left IR transmitter or IR receiver. False if not.</param>
        public GetBotToBotInfraredReadingsResponseEventArgs(IResponseStatus responseStatus, bool frontLeft, bool frontRight, bool backRight, bool backLeft)
        {
            // Each direction flag is copied straight from its own parameter, so the order of the
            // arguments matters.
            FrontLeft = frontLeft;

            FrontRight = frontRight;

            // The constructor takes backRight before backLeft, which is a different order from the
            // front pair. A caller that swaps these two silently reports the wrong side.
            BackRight = backRight;

            BackLeft = backLeft;

            // The status is stored without a null check, alongside the four independent direction
            // flags.
            ResponseStatus = responseStatus;
        }
    }
}
