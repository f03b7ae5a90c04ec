/*
 * Decodes a color detection notification into confidence, red, green, blue and classification
 * bytes. It passes them to the toy when the toy implements IOnColorDetectionNotify.
 */
using System;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Color Detection Notify Command
  /// </summary>
  internal sealed class ColorDetectionNotifyCommand : IApiResponseHandler
  {
    private readonly Toy _toy;

    internal ColorDetectionNotifyCommand(Toy toy)
    {
      _toy = toy;
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.ColorDetectionNotify, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
		{
			// Null or empty data produces no event. A non-empty payload shorter than five bytes
			// makes GetRange throw.
			if (data == null || data.Length == 0)
			{
				return;
			}

			var responseData = new List<byte>(data);
			var index = 0;
			// The five fields are single bytes read in a fixed order, confidence first and
			// classification last, so the byte order on the wire must match.
			var confidence = responseData.GetRange(index, 1)[0];
			index += 1;

			var red = responseData.GetRange(index, 1)[0];
			index += 1;

			var green = responseData.GetRange(index, 1)[0];
			index += 1;

			var blue = responseData.GetRange(index, 1)[0];
			index += 1;

			var classification = responseData.GetRange(index, 1)[0];
			index += 1;

			var eventArgs = new ColorDetectionNotifyEventArgs(new ResponseStatus(source), confidence, red, green, blue, classification);

			if (_toy is IOnColorDetectionNotify observer)
			{
				observer.OnColorDetectionNotify(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }
  }
}
