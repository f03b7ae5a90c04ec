/*
 * Turns an accelerometer-activity notification from the robot into an
 * AccelerometerActivityNotifyEventArgs that carries only the response source. It passes that
 * object to the owning toy when the toy implements IOnAccelerometerActivityNotify.
 */
using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Accelerometer Activity Notify Command
  /// </summary>
  internal sealed class AccelerometerActivityNotifyCommand : IApiResponseHandler
  {
    private readonly Toy _toy;

    internal AccelerometerActivityNotifyCommand(Toy toy)
    {
      _toy = toy;
      // Registration happens in the constructor, so this handler receives Sensor notifications
      // with this command id as soon as it is created.
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.AccelerometerActivityNotify, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			var eventArgs = new AccelerometerActivityNotifyEventArgs(new ResponseStatus(source));

			if (_toy is IOnAccelerometerActivityNotify observer)
			{
				observer.OnAccelerometerActivityNotify(eventArgs);
			}
    }

    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }
  }
}
