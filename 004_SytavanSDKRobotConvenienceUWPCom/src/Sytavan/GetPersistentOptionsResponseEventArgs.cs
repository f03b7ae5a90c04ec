using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    /// <summary>
    /// <see cref="EventArgs"/> specific to the <see cref="IGetPersistentOptionsCommand"/>.
    /// </summary>
    public sealed class GetPersistentOptionsResponseEventArgs 
        : EventArgs
    {
        /// <summary>
        /// Gets the state of the disable sleep in charger bit.
        /// </summary>
        public bool DisableSleepInCharger { get; private set; }
        /// <summary>
        /// Gets the state of the enable vector drive bit.
        /// </summary>
        public bool EnableVectorDrive { get; private set; }
        /// <summary>
        /// Gets the state of the disable self level in charger bit.
        /// </summary>
        public bool DisableSelfLevelInCharger { get; private set; }
        /// <summary>
        /// Gets the state of the enable tail light always on bit.
        /// </summary>
        public bool EnableTailLightAlwaysOn { get; private set; }
        /// <summary>
        /// Gets the state of the enable motion timeout bit.
        /// </summary>
        public bool EnableMotionTimeout { get; private set; }
        /// <summary>
        /// Gets the state of the enable gyro max notify bit.
        /// </summary>
        public bool EnableGyroMaxNotify { get; private set; }
        /// <summary>
        /// Gets the state of the enable full speed bit.
        /// </summary>
        public bool EnableFullSpeed { get; private set; }
        /// <summary>
        /// Gets the <see cref="IResponseStatus"/> for the response.
        /// </summary>
        public IResponseStatus ResponseStatus { get; private set; }

        /***
         * Constructors
         ***/

        /// <summary>
        /// Initializes a new instance of the <see cref="GetPersistentOptionsResponseEventArgs"/> class.
        /// </summary>
        /// <param name="responseStatus">The <see cref="IResponseStatus"/> for the response.</param>
        /// <param name="disableSleepInCharger">The state of the disable sleep in charger bit.</param>
        /// <param name="enableVectorDrive">The state of the enable vector drive bit.</param>
        /// <param name="disableSelfLevelInCharger">The state of the disable self level in charger bit.</param>
        /// <param name="enableTailLightAlwaysOn">The state of the enable tail light always on bit.</param>
        /// <param name="enableMotionTimeout">The state of the enable motion timeout bit.</param>
        /// <param name="enableGyroMaxNotify">The state of the enable gyro max notify bit.</param>
        /// <param name="enableFullSpeed">The state of the enable full speed bit.</param>
        public GetPersistentOptionsResponseEventArgs(IResponseStatus responseStatus, bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            // Each flag is set only from its own constructor argument, so both the argument order
            // and the property names must match the flag order used by the set options commands.
            this.DisableSleepInCharger = disableSleepInCharger;
            this.EnableVectorDrive = enableVectorDrive;
            this.DisableSelfLevelInCharger = disableSelfLevelInCharger;
            this.EnableTailLightAlwaysOn = enableTailLightAlwaysOn;
            this.EnableMotionTimeout = enableMotionTimeout;
            this.EnableGyroMaxNotify = enableGyroMaxNotify;
            this.EnableFullSpeed = enableFullSpeed;
            this.ResponseStatus = responseStatus;
        }
    }
}
