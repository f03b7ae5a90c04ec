using System;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Clear Streaming Service Command
  /// </summary>
  internal sealed class ClearStreamingServiceCommand : IClearStreamingServiceCommand, IClearStreamingServiceTargetCommand, IApiResponseHandler
  {
    private readonly Toy _toy;

    internal ClearStreamingServiceCommand(Toy toy)
    {
      _toy = toy;
      // This registration lets the response to the clear command reach the toy's observer.
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.ClearStreamingService, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
    {
			var eventArgs = new ClearStreamingServiceResponseEventArgs(new ResponseStatus(source));

			// If the toy does not implement the observer interface, the response is dropped
			// without any signal.
			if (_toy is IOnClearStreamingServiceResponse observer)
			{
				observer.OnClearStreamingServiceResponse(eventArgs);
			}
    }

    /// <summary>
    /// Failures are ignored, and no event is raised for them.
    /// </summary>
    void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }

    /// <summary>
    /// <see cref="IClearStreamingServiceCommand.ClearStreamingService"/> for a description.
    /// </summary>
    public void ClearStreamingService()
    {
      // With no target given, the command is addressed to every target at once.
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      ClearStreamingServiceInternal(deviceAddress);
    }

    /// <summary>
    /// <see cref="IClearStreamingServiceTargetCommand.ClearStreamingService"/> for a description.
    /// </summary>
    public void ClearStreamingService(byte targetId)
    {
      ClearStreamingServiceInternal(targetId);
    }

    /// <summary>
    /// Internal implementation the Clear Streaming Service command
    /// </summary>
    /// <param name="targetId">API Device ID to send the command</param>
    private void ClearStreamingServiceInternal(byte targetId)
    {
      // The payload is null because the clear command carries no parameters.
      _toy.SendApiCommand(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ClearStreamingService, null, targetId);
    }

    /// <summary>
    /// <see cref="IClearStreamingServiceCommand.ClearStreamingServiceAsync"/> for a description.
    /// </summary>
    public async Task ClearStreamingServiceAsync()
    {
      // Same all-targets default as the synchronous overload, but this one is awaited.
      var deviceAddress = SytavanApi.TargetIds.AllTargets;
      await ClearStreamingServiceInternalAsync(deviceAddress);
    }

    /// <summary>
    /// <see cref="IClearStreamingServiceTargetCommand.ClearStreamingServiceAsync"/> for a description.
    /// </summary>
    public async Task ClearStreamingServiceAsync(byte targetId)
    {
			await ClearStreamingServiceInternalAsync(targetId);
    }

    /// <summary>
    /// Internal Implementation the Clear Streaming Service command
    /// </summary>
    /// <param name="targetId">API Device ID to send the command</param>
    private async Task ClearStreamingServiceInternalAsync(byte targetId)
    {
      // As in the synchronous path, a null payload is sent; the awaited task covers the send call
      // only.
      await _toy.SendApiCommandAsync(SytavanApi.DeviceIds.Sensor, SytavanApi.CommandIds.Sensor.ClearStreamingService, null, targetId);
    }
  }
}
