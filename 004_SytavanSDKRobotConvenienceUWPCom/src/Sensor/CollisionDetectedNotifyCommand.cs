/*
 * Decodes a collision notification payload into an axis value, per-axis magnitudes and speeds,
 * direction flags, a dead time and a timestamp. It hands the resulting event args to the toy if
 * the toy implements IOnCollisionDetectedNotify.
 */
using System;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
  /// <summary>
  /// Collision Detected Notify Command
  /// </summary>
  internal sealed class CollisionDetectedNotifyCommand : IApiResponseHandler
  {
    private readonly Toy _toy;

    internal CollisionDetectedNotifyCommand(Toy toy)
    {
      _toy = toy;
      _toy.RegisterApiResponseHandler(SytavanApi.DeviceIds.Sensor,
				SytavanApi.CommandIds.Sensor.CollisionDetectedNotify, this);
    }

    void IApiResponseHandler.HandleApiReponse(byte[] data, UInt32 dataLength, byte source)
		{
			// Null or empty payloads are dropped without an event. Any non-empty payload must hold
			// at least 16 bytes (2+2+2+1+2+2+1+4), or GetRange throws.
			if (data == null || data.Length == 0)
			{
				return;
			}

			var responseData = new List<byte>(data);
			var index = 0;
			var iTemp = responseData.GetRange(index, 2);
			// Multi-byte fields arrive most significant byte first. Reversing them lets
			// BitConverter read them on a little-endian host, so bytes 0x01 0x2C give 300.
			iTemp.Reverse();
			var axis = BitConverter.ToUInt16(iTemp.ToArray(), 0);
			index += 2;

			iTemp = responseData.GetRange(index, 2);
			iTemp.Reverse();
			var xMagnitude = BitConverter.ToUInt16(iTemp.ToArray(), 0);
			index += 2;

			iTemp = responseData.GetRange(index, 2);
			iTemp.Reverse();
			var yMagnitude = BitConverter.ToUInt16(iTemp.ToArray(), 0);
			index += 2;

			var iTemp1 = responseData.GetRange(index, 1)[0];
			// Bit 0 marks x as positive and bit 1 marks y, so a flags byte of 0x02 gives
			// xIsPositive false and yIsPositive true.
			var xIsPositive = ((iTemp1 & 0x01) > 0);
			var yIsPositive = ((iTemp1 & 0x02) > 0);
			index += 1;

			iTemp = responseData.GetRange(index, 2);
			iTemp.Reverse();
			var xSpeed = BitConverter.ToUInt16(iTemp.ToArray(), 0);
			index += 2;

			iTemp = responseData.GetRange(index, 2);
			iTemp.Reverse();
			var ySpeed = BitConverter.ToUInt16(iTemp.ToArray(), 0);
			index += 2;

			var deadTime = responseData.GetRange(index, 1)[0];
			index += 1;

			iTemp = responseData.GetRange(index, 4);
			iTemp.Reverse();
			var ts = BitConverter.ToUInt32(iTemp.ToArray(), 0);
			index += 4;

			var eventArgs = new CollisionDetectedNotifyEventArgs(new ResponseStatus(source), axis, xMagnitude, yMagnitude,
					xIsPositive, yIsPositive, xSpeed, ySpeed, deadTime, ts);

			if (_toy is IOnCollisionDetectedNotify observer)
			{
				observer.OnCollisionDetectedNotify(eventArgs);
			}
		}

		void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
    {
    }
  }
}
