/*
 * Sends the Sensor command that sets a collision sensitivity level and threshold value as a
 * two-byte payload, in blocking and awaitable forms. It goes either to all targets or to one
 * chosen target. The registered handler wraps each reply's source in
 * ConfigureCollisionThresholdResponseEventArgs and forwards it to the toy if the toy implements
 * IOnConfigureCollisionThresholdResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Configure Collision Threshold Command
  /// </summary>
  internal sealed class ConfigureCollisionThresholdCommand : IConfigureCollisionThresholdCommand, IConfigureCollisionThresholdTargetCommand, IApiResponseHandler
  {
    private readonly Toy _toy;

    internal ConfigureCollisionThresholdCommand(Toy toy)
    {
      _toy = toy;
      // Registration is keyed on the Sensor device id and this command id, which is how replies to
      // this command reach this instance.
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureCollisionThreshold, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			// The reply's data is not read; the event only reports the response source.
			var eventArgs = new ConfigureCollisionThresholdResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnConfigureCollisionThresholdResponse observer)
			{
				observer.OnConfigureCollisionThresholdResponse(eventArgs);
			}

    }

    /// <summary>
    /// Failure reports are not passed on, so observers only see successful responses.
    /// </summary>
    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }

    /// <summary>
    /// <see cref="IConfigureCollisionThresholdCommand.ConfigureCollisionThreshold(byte, byte)"/>
    /// for description.
    /// </summary>
    public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue)
    {
      // Without a target id, the command is sent to the AllTargets address.
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      ConfigureCollisionThresholdInternal(sensitvitylevel, thresholdvalue, deviceAddress);
    }

    /// <summary>
    /// <see cref="IConfigureCollisionThresholdTargetCommand.ConfigureCollisionThreshold(byte ,byte, byte)"/>
    /// for description.
    /// </summary>
    public void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue, byte targetId)
    {
      ConfigureCollisionThresholdInternal(sensitvitylevel, thresholdvalue, targetId);
    }

    /// <summary>
    /// Internal implementation the Configure Collision Threshold command
    /// </summary>
    private void ConfigureCollisionThresholdInternal(byte sensitvitylevel, byte thresholdvalue, byte targetId)
    {
      // The payload is the sensitivity level then the threshold value, one byte each, sent as
      // given. For example, arguments 2 and 40 send the bytes 0x02 0x28.
      var payload = new List<byte>();

      payload.Add(sensitvitylevel);
      payload.Add(thresholdvalue);

      _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureCollisionThreshold, payload.ToArray(), targetId);
    }

    /// <summary>
    /// <see cref="IConfigureCollisionThresholdCommand.ConfigureCollisionThresholdAsync(byte, byte)"/>
    /// for description.
    /// </summary>
    public async Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue)
    {
			var deviceAddress = SytavanApi.TargetIds.AllTargets;
			await ConfigureCollisionThresholdInternalAsync(sensitvitylevel, thresholdvalue, deviceAddress);
		}

    /// <summary>
    /// <see cref="IConfigureCollisionThresholdTargetCommand.ConfigureCollisionThresholdAsync(byte ,byte, byte)"/>
    /// for description.
    /// </summary>
    public async Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue, byte targetId)
    {
			await ConfigureCollisionThresholdInternalAsync(sensitvitylevel, thresholdvalue, targetId);
    }

    /// <summary>
    /// Internal implementation the Configure Collision Threshold command
    /// </summary>
    private async Task ConfigureCollisionThresholdInternalAsync(byte sensitvitylevel, byte thresholdvalue, byte targetId)
    {
      // This builder matches the synchronous one byte for byte, so keep both in step when changing
      // the layout.
      var payload = new List<byte>();

      payload.Add(sensitvitylevel);
      payload.Add(thresholdvalue);

      // Uses the same device id, command id and payload as the synchronous path, but awaits
      // SendApiCommandAsync.
      await _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureCollisionThreshold, payload.ToArray(), targetId);
    }
  }
}
