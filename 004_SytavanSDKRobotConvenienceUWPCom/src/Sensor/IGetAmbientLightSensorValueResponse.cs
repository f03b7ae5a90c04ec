/*
 * Declares an event whose handlers receive GetAmbientLightSensorValueResponseEventArgs, so callers
 * can subscribe to ambient light responses.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetAmbientLightSensorValueResponse
    {
        event EventHandler<GetAmbientLightSensorValueResponseEventArgs> GetAmbientLightSensorValueResponseHandler;
    }
}
