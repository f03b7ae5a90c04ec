/*
 * Sensor streaming contract in which callers enable or disable named sensor groups, set Interval
 * and Count, and receive the readings as an enumerable batch per SensorDataHandler event.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface ISensorControl
	{
		event EventHandler<IEnumerable<SensorDataArgs>> SensorDataHandler;

		ushort Interval { get; set; }
		byte Count { get; set; }
		IEnumerable<string> SupportedSensorGroupNames { get; }
		IEnumerable<string> EnabledSensorGroupnames { get; }

		void Enable(IEnumerable<string> sensorGroupNames);
		void Disable(IEnumerable<string> sensorGroupNames);
		void DisableAll();
	}
}
