/*
 * Sends the Sensor command for sensitivity-based collision detection: a fixed accelerometer method
 * byte, a sensitivity level and a 16-bit dead time. It goes to all targets or to one target,
 * either blocking or awaited. The internal builders convert the dead time to big-endian bytes
 * before sending. The registered handler turns each reply into
 * ConfigureSensitivityBasedCollisionDetectionResponseEventArgs and passes it on if the toy
 * implements IOnConfigureSensitivityBasedCollisionDetectionResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Configure Sensitivity Based Collision Detection Command
  /// </summary>
  internal sealed class ConfigureSensitivityBasedCollisionDetectionCommand : IConfigureSensitivityBasedCollisionDetectionCommand, IConfigureSensitivityBasedCollisionDetectionTargetCommand, IApiResponseHandler
  {
    private readonly Toy _toy;

    internal ConfigureSensitivityBasedCollisionDetectionCommand(Toy toy)
    {
      _toy = toy;
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.ConfigureSensitivityBasedCollisionDetection, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			// Only the response source is reported; any data in the reply is ignored.
			var eventArgs = new ConfigureSensitivityBasedCollisionDetectionResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnConfigureSensitivityBasedCollisionDetectionResponse observer)
			{
				observer.OnConfigureSensitivityBasedCollisionDetectionResponse(eventArgs);
			}
    }

    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }

    /// <summary>
    /// <see cref="IConfigureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetection(SensitivityLevels, UInt16)"/>
    /// for description.
    /// </summary>
    public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime)
    {
      // Overloads without targetId use the AllTargets address, so every target receives the same
      // setting.
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      ConfigureSensitivityBasedCollisionDetectionInternal(sensitivity, deadTime, deviceAddress);
    }

    /// <summary>
    /// <see cref="IConfigureSensitivityBasedCollisionDetectionTargetCommand.ConfigureSensitivityBasedCollisionDetection(SensitivityLevels, UInt16, byte)"/>
    /// for description.
    /// </summary>
    public void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId)
    {
      // The target overload forwards the caller's id unchanged, with no check on its value.
      ConfigureSensitivityBasedCollisionDetectionInternal(sensitivity, deadTime, targetId);
    }

    /// <summary>
    /// Internal implementation the Configure Sensitivity Based Collision Detection command
    /// </summary>
    private void ConfigureSensitivityBasedCollisionDetectionInternal(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId)
    {
      // The payload is four bytes: method, sensitivity, then the dead time's high byte and low
      // byte.
      var payload = new List<byte>();

      // The method is always AccelerometerBasedDetection; callers cannot choose another.
      var bTemp = (byte)SensitivityBasedCollisionDetectionMethods.AccelerometerBasedDetection;
      payload.Add(bTemp);

		  // The SensitivityLevels value is sent as its numeric value cast to a byte.
		  payload.Add((byte)sensitivity);
			// BitConverter returns bytes in host order, so reversing puts the high byte first on a
			// little-endian host. For deadTime 500 (0x01F4), GetBytes gives F4 01 and the payload
			// gets 01 F4.
			var uiBytes = BitConverter.GetBytes(deadTime);
			Array.Reverse(uiBytes);
			payload.AddRange(uiBytes);

      _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureSensitivityBasedCollisionDetection,
				payload.ToArray(), targetId);
    }

    /// <summary>
    /// <see cref="IConfigureSensitivityBasedCollisionDetectionCommand.ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels, UInt16)"/>
    /// for description.
    /// </summary>
    public async Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime)
    {
			var deviceAddress = SytavanApi.TargetIds.AllTargets;
			await ConfigureSensitivityBasedCollisionDetectionInternalAsync(sensitivity, deadTime, deviceAddress);
		}

    /// <summary>
    /// <see cref="IConfigureSensitivityBasedCollisionDetectionTargetCommand.ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels, UInt16, byte)"/>
    /// for description.
    /// </summary>
    public async Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId)
    {
			await ConfigureSensitivityBasedCollisionDetectionInternalAsync(sensitivity, deadTime, targetId);
    }

    /// <summary>
    /// Internal implementation the Configure Sensitivity Based Collision Detection command
    /// </summary>
    private async Task ConfigureSensitivityBasedCollisionDetectionInternalAsync(SensitivityLevels sensitivity, UInt16 deadTime, byte targetId)
    {
      // Uses the same four-byte layout as the synchronous builder, so both must change together.
      var payload = new List<byte>();

      var bTemp = (byte)SensitivityBasedCollisionDetectionMethods.AccelerometerBasedDetection;
      payload.Add(bTemp);

      payload.Add((byte)sensitivity);
      var uiBytes = BitConverter.GetBytes(deadTime);
      Array.Reverse(uiBytes);
      payload.AddRange(uiBytes);

      // Sends the same payload but awaits the send. The task carries no reply data, which still
      // arrives through HandleApiReponse.
      await _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureSensitivityBasedCollisionDetection,
        payload.ToArray(), targetId);
    }
  }
}
