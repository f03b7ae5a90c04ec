/*
 * Turns group names into a data streaming request and streaming frames into sensor events. The
 * reader keeps the enabled set and builds both masks. Stream resends the whole setup after every
 * Enable, Disable or DisableAll. Incoming frames go through the same reader before
 * SensorDataHandler fires. Interval and Count reach the toy only on the next of those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Async;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v1
{
	/// <summary>
	/// v1 sensor streaming: SetDataStreaming with the enabled groups' two masks, frames from the
	/// async sensor streaming notify. Interval is in milliseconds of the toy's 400 Hz sample clock.
	/// </summary>
	internal sealed class SensorControl : ISensorControl
	{
		private const int SampleRate = 400;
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

		private void Stream()
		{
			// Converts milliseconds to samples of the 400 Hz clock with integer division, clamped
			// to at least 1. Interval 100 gives 40; Interval 2 gives 0, which becomes 1.
			var divisor = (ushort)Math.Max(1, Interval * SampleRate / 1000);
			(_toy as ISetDataStreamingCommand)?.SetDataStreaming(divisor, 1, _reader.Mask(1), Count, _reader.Mask(2));
		}

		private void OnSensorStreamingData(object sender, SensorStreamingDataNotifyEventArgs e)
		{
			// Values are converted to float before parsing. The event fires only when the reader
			// yields data, and the toy is the sender.
			var data = _reader.Read(e.SensorData.Select(v => (float)v).ToList());
			if (data.Count > 0)
				SensorDataHandler?.Invoke(_toy, data);
		}
	}
}
