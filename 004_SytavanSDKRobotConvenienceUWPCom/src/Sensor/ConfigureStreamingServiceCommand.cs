/*
 * Sends the Sensor command that configures a streaming service, identified by a token byte
 * followed by up to fifteen configuration bytes. It goes to all targets or to one target, in
 * blocking or awaitable form. The registered handler routes each reply into
 * ConfigureStreamingServiceResponseEventArgs for the toy when the toy implements
 * IOnConfigureStreamingServiceResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Configure Streaming Service Command
  /// </summary>
  internal sealed class ConfigureStreamingServiceCommand : IConfigureStreamingServiceCommand, IConfigureStreamingServiceTargetCommand, IApiResponseHandler
  {
    private readonly Toy _toy;

    internal ConfigureStreamingServiceCommand(Toy toy)
    {
      _toy = toy;
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.ConfigureStreamingService, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			// The reply's data bytes are not examined; the event only carries the source.
			var eventArgs = new ConfigureStreamingServiceResponseEventArgs(new ResponseStatus(source));

			if (_toy is IOnConfigureStreamingServiceResponse observer)
			{
				observer.OnConfigureStreamingServiceResponse(eventArgs);
			}
    }

    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }

    /// <summary>
    /// <see cref="IConfigureStreamingServiceCommand.ConfigureStreamingService(byte, byte[])"/> for a description.
    /// </summary>
    public void ConfigureStreamingService(byte token, byte[] configuration)
    {
      // Omitting targetId sends the configuration to every target through AllTargets.
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      ConfigureStreamingServiceInternal(token, configuration, deviceAddress);
    }

		/// <summary>
		/// <see cref="IConfigureStreamingServiceTargetCommand.ConfigureStreamingService(byte, byte[], byte)"/> for a description.
		/// </summary>
		public void ConfigureStreamingService(byte token, byte[] configuration, byte targetId)
    {
      ConfigureStreamingServiceInternal(token, configuration, targetId);
    }

    /// <summary>
    /// Internal implementation the Configure Streaming Service command
    /// </summary>
    private void ConfigureStreamingServiceInternal(byte token, byte[] configuration, byte targetId)
    {
      // The token always takes the first payload byte, ahead of the configuration bytes.
      var payload = new List<byte>();
      payload.Add(token);

      // Copies at most fifteen configuration bytes, so the payload never exceeds sixteen bytes. A
      // 20-byte array sends its first 15 bytes and drops the rest, and an empty array sends only
      // the token. A null configuration throws when Length is read.
      for (var i = 0; ((i < configuration.Length) && (i < 15)); i++)
      {
        payload.Add(configuration[i]);
      }

      _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureStreamingService, payload.ToArray(), targetId);
    }

    /// <summary>
    /// <see cref="IConfigureStreamingServiceCommand.ConfigureStreamingServiceAsync(byte, byte[])"/> for a description.
    /// </summary>
    public async Task ConfigureStreamingServiceAsync(byte token, byte[] configuration)
    {
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      await ConfigureStreamingServiceInternalAsync(token, configuration, deviceAddress);
    }

    /// <summary>
    /// <see cref="IConfigureStreamingServiceTargetCommand.ConfigureStreamingServiceAsync(byte, byte[], byte)"/> for a description.
    /// </summary>
    public async Task ConfigureStreamingServiceAsync(byte token, byte[] configuration, byte targetId)
    {
			await ConfigureStreamingServiceInternalAsync(token, configuration, targetId);
    }

    /// <summary>
    /// Internal Implementation the Configure Streaming Service command
    /// </summary>
    private async Task ConfigureStreamingServiceInternalAsync(byte token, byte[] configuration, byte targetId)
    {
      // Uses the same token-first layout as the synchronous builder, so keep the two in step.
      var payload = new List<byte>();
      payload.Add(token);

      // The same fifteen-byte cap applies here. Changing it in only one builder would make sync
      // and async calls send different payloads.
      for (var i = 0; ((i < configuration.Length) && (i < 15)); i++)
      {
        payload.Add(configuration[i]);
      }

      // The send is awaited, but the task carries no reply data.
      await _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ConfigureStreamingService, payload.ToArray(), targetId);
    }
  }
}
