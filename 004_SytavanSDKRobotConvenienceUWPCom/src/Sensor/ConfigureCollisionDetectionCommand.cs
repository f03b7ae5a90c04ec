/*
 * Sends the Sensor command that configures collision detection with per-axis thresholds, speeds
 * and a dead time, and relays the device's reply to the toy. The sync and async pairs build the
 * same payload layout. Overloads without a target address every target through AllTargets, while
 * the target overloads pass the caller's id through unchanged. When the reply arrives, the
 * registered handler builds event args from the response source and notifies the toy if it
 * implements IOnConfigureCollisionDetectionResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Configure Collision Dection Command
  /// </summary>
  internal sealed class ConfigureCollisionDetectionCommand : IConfigureCollisionDetectionCommand, IConfigureCollisionDetectionTargetCommand, IApiResponseHandler
  {
    /// <summary>
    /// The toy sends the command and holds the response registration. It is also the only observer
    /// the response handler notifies.
    /// </summary>
    private readonly Toy _toy;

    internal ConfigureCollisionDetectionCommand(Toy toy)
    {
      _toy = toy;
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.ConfigureCollisionDetection, this);
    }

    /// <summary>
    /// Ignores the reply's data bytes and reports only the source.
    /// </summary>
    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			var eventArgs = new ConfigureCollisionDetectionResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnConfigureCollisionDetectionResponse observer)
			{
				observer.OnConfigureCollisionDetectionResponse(eventArgs);
			}
    }

    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }

    /// <summary>
    /// <see cref="IConfigureCollisionDetectionCommand.ConfigureCollisionDetection"/>
    /// for description.
    /// </summary>
    public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold,
			byte ySpeed, byte deadTime)
    {
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      ConfigureCollisionDetectionInternal(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, deviceAddress);
    }

		/// <summary>
		/// <see cref="IConfigureCollisionDetectionTargetCommand.ConfigureCollisionDetection"/>
		/// for description.
		/// </summary>
		public void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold,
			byte ySpeed, byte deadTime, byte targetId)
    {
      ConfigureCollisionDetectionInternal(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
    }

    /// <summary>
    /// Internal implementation the Configure Collision Dection command
    /// </summary>
    private void ConfigureCollisionDetectionInternal(byte xThreshold, byte xSpeed, byte yThreshold,
			byte ySpeed, byte deadTime, byte targetId)
    {
      // The payload is six bytes: the detection-method byte, then xThreshold, xSpeed, yThreshold,
      // ySpeed and deadTime in exactly that order, each taken as given with no range checks.
      var payload = new List<byte>();

      // The method is fixed to AccelerometerBasedDetection, so callers cannot pick another method
      // through this class.
      var bTemp = (byte)CollisionDetectionMethods.AccelerometerBasedDetection;
      payload.Add(bTemp);

      payload.Add(xThreshold);
      payload.Add(xSpeed);
      payload.Add(yThreshold);
      payload.Add(ySpeed);
      payload.Add(deadTime);

      _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureCollisionDetection,
				payload.ToArray(), targetId);
    }

    /// <summary>
    /// <see cref="IConfigureCollisionDetectionCommand.ConfigureCollisionDetectionAsync"/>
    /// for description.
    /// </summary>
    public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold,
			byte ySpeed, byte deadTime)
    {
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      await ConfigureCollisionDetectionInternalAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, deviceAddress);
    }

		/// <summary>
		/// <see cref="IConfigureCollisionDetectionTargetCommand.ConfigureCollisionDetectionAsync"/>
		/// for description.
		/// </summary>
		public async Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold,
			byte ySpeed, byte deadTime, byte targetId)
    {
			await ConfigureCollisionDetectionInternalAsync(xThreshold, xSpeed, yThreshold, ySpeed, deadTime, targetId);
		}

    /// <summary>
    /// Internal implementation the Configure Collision Dection command
    /// </summary>
    private async Task ConfigureCollisionDetectionInternalAsync(byte xThreshold, byte xSpeed, byte yThreshold,
      byte ySpeed, byte deadTime, byte targetId)
    {
      // This payload is built the same way as in the synchronous version. A change to the field
      // order must be made in both places, or sync and async calls will send different payloads.
      var payload = new List<byte>();

      var bTemp = (byte)CollisionDetectionMethods.AccelerometerBasedDetection;
      payload.Add(bTemp);

      payload.Add(xThreshold);
      payload.Add(xSpeed);
      payload.Add(yThreshold);
      payload.Add(ySpeed);
      payload.Add(deadTime);

      // The returned task carries no reply data. The response event still arrives through
      // HandleApiReponse.
      await _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureCollisionDetection,
				payload.ToArray(), targetId);
    }
  }
}
