/*
 * Sends the Sensor command that turns accelerometer activity notifications on or off using a
 * single flag byte, and forwards the device's reply to the toy. Each public overload picks a
 * target, using AllTargets when none is given, and hands it to a blocking or an awaitable internal
 * builder. The registered handler wraps the reply source in
 * EnableAccelerometerActivityNotifyResponseEventArgs and notifies the toy when it implements
 * IOnEnableAccelerometerActivityNotifyResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Enable Accelerometer Activity Notify Command
  /// </summary>
  internal sealed class EnableAccelerometerActivityNotifyCommand : IEnableAccelerometerActivityNotifyCommand, IEnableAccelerometerActivityNotifyTargetCommand, IApiResponseHandler
  {
    /// <summary>
    /// Both send paths and the response handler use this field. It is set once in the constructor
    /// and never replaced.
    /// </summary>
    private readonly Toy _toy;

    internal EnableAccelerometerActivityNotifyCommand(Toy toy)
    {
      _toy = toy;
      // Registration happens on construction, so replies with this command id reach this instance.
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.EnableAccelerometerActivityNotify, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			// The reply's data is ignored; the event reports only the source.
			var eventArgs = new EnableAccelerometerActivityNotifyResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnEnableAccelerometerActivityNotifyResponse observer)
			{
				observer.OnEnableAccelerometerActivityNotifyResponse(eventArgs);
			}
    }

    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }

    /// <summary>
    /// <see cref="IEnableAccelerometerActivityNotifyCommand.EnableAccelerometerActivityNotify(bool)"/>
    /// for description.
    /// </summary>
    public void EnableAccelerometerActivityNotify(bool isEnabled)
    {
      // With no target given, the command goes to the AllTargets address.
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      EnableAccelerometerActivityNotifyInternal(isEnabled, deviceAddress);
    }

		/// <summary>
		/// <see cref="IEnableAccelerometerActivityNotifyTargetCommand.EnableAccelerometerActivityNotify(bool, byte)"/>
		/// for description.
		/// </summary>
		public void EnableAccelerometerActivityNotify(bool isEnabled, byte targetId)
    {
      EnableAccelerometerActivityNotifyInternal(isEnabled, targetId);
    }

    /// <summary>
    /// Internal implementation the Enable Accelerometer Activity Notify command
    /// </summary>
    private void EnableAccelerometerActivityNotifyInternal(bool isEnabled, byte targetId)
    {
      // The payload is exactly one byte.
      var payload = new List<byte>();

      // true is sent as 1 and false as 0; no other value is produced.
      payload.Add((byte)(isEnabled ? 1 : 0));

      _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableAccelerometerActivityNotify,
				payload.ToArray(), targetId);
    }

    /// <summary>
    /// <see cref="IEnableAccelerometerActivityNotifyCommand.EnableAccelerometerActivityNotifyAsync(bool)"/>
    /// for description.
    /// </summary>
    public async Task EnableAccelerometerActivityNotifyAsync(bool isEnabled)
    {
			var deviceAddress = SytavanApi.TargetIds.AllTargets;
			await EnableAccelerometerActivityNotifyInternalAsync(isEnabled, deviceAddress);
		}

    /// <summary>
    /// <see cref="IEnableAccelerometerActivityNotifyTargetCommand.EnableAccelerometerActivityNotifyAsync(bool, byte)"/>
    /// for description.
    /// </summary>
    public async Task EnableAccelerometerActivityNotifyAsync(bool isEnabled, byte targetId)
    {
			await EnableAccelerometerActivityNotifyInternalAsync(isEnabled, targetId);
    }

    /// <summary>
    /// Internal implementation the Enable Accelerometer Activity Notify command
    /// </summary>
    private async Task EnableAccelerometerActivityNotifyInternalAsync(bool isEnabled, byte targetId)
    {
      var payload = new List<byte>();

      // Uses the same one-byte encoding as the synchronous builder, so sync and async callers send
      // identical commands.
      payload.Add((byte)(isEnabled ? 1 : 0));

      // The send is awaited, but the task carries no reply data, which still comes through
      // HandleApiReponse.
      await _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.EnableAccelerometerActivityNotify,
				payload.ToArray(), targetId);
    }
  }
}
