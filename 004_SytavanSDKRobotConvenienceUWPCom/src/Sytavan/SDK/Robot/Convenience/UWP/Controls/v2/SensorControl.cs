/*
 * Keeps the enabled sensor groups in a reader and pushes them to the toy as two streaming masks
 * after each Enable, Disable or DisableAll. Frames from the notify pass through the same reader
 * and reach SensorDataHandler with the toy as sender. Changes to Interval or Count take effect
 * only on the next of those calls.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v2
{
	/// <summary>
	/// v2 sensor streaming by mask: SetSensorStreamingMask for the groups of mask 1,
	/// SetExtendedSensorStreamingMask for those of mask 2, frames from the sensor streaming notify.
	/// Interval is in milliseconds.
	/// </summary>
	internal sealed class SensorControl : ISensorControl
	{
		private readonly IToy _toy;
		private readonly SensorStreamReader _reader;

		public event EventHandler<IEnumerable<SensorDataArgs>> SensorDataHandler;

		public SensorControl(IToy toy, List<SensorGroup> sensorGroups)
		{
			_toy = toy;
			_reader = new SensorStreamReader(sensorGroups);
			if (_toy is ISensorStreamingDataNotify notify)
				notify.SensorStreamingDataNotifyHandler += OnSensorStreamingData;
		}

		public ushort Interval { get; set; } = 100;
		public byte Count { get; set; }
		public IEnumerable<string> SupportedSensorGroupNames => _reader.SupportedGroupNames;
		public IEnumerable<string> EnabledSensorGroupnames => _reader.EnabledGroupNames;

		public void Enable(IEnumerable<string> sensorGroupNames)
		{
			_reader.Enable(sensorGroupNames);
			Stream();
		}

		public void Disable(IEnumerable<string> sensorGroupNames)
		{
			_reader.Disable(sensorGroupNames);
			Stream();
		}

		public void DisableAll()
		{
			_reader.DisableAll();
			Stream();
		}

		/// <summary>
		/// Sends the extended mask first, then the main mask with Interval and Count; a command the
		/// toy lacks is skipped.
		/// </summary>
		private void Stream()
		{
			(_toy as ISetExtendedSensorStreamingMaskCommand)?.SetExtendedSensorStreamingMask(_reader.Mask(2));
			(_toy as ISetSensorStreamingMaskCommand)?.SetSensorStreamingMask(Interval, Count, _reader.Mask(1));
		}

		private void OnSensorStreamingData(object sender, SensorStreamingDataNotifyEventArgs e)
		{
			// Frame values go to the reader as received, without the float conversion the v1
			// control does. No event is raised for an empty result.
			var data = _reader.Read(e.SensorData);
			if (data.Count > 0)
				SensorDataHandler?.Invoke(_toy, data);
		}
	}
}
