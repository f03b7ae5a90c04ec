/*
 * Publishes the toy's streaming services as sensor groups. The constructor builds a light slot and
 * a motion slot. Enabling or disabling a name updates every slot, and then Stream reconfigures the
 * toy. Data notifies are decoded back into SensorDataArgs using the slot matched by token. The
 * decoder relies on the service ids, attribute order and value ranges declared in the constructor,
 * so changing any of them changes how incoming bytes are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElbeVia.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using StreamingDataSizes = ElbeVia.Controls.StreamingDataSizes;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v2
{
	/// <summary>
	/// v2 sensor streaming through streaming services: one slot (token) per processor, configured
	/// with at most five enabled services (the 15 configuration bytes ConfigureStreamingService
	/// sends) and started with the interval in milliseconds. A data notify holds,
	/// for each enabled service of its slot by id and each attribute by index, an unsigned
	/// big-endian value of the service's size, scaled from its full range to the attribute's
	/// minimum..maximum. Service ids are chosen here (see the README).
	/// </summary>
	internal sealed class StreamingSensorControl : ISensorControl
	{
		/// <summary>
		/// Processor values given to the slots and to each service's processor set.
		/// </summary>
		private const byte Primary = 0x11;
		private const byte Secondary = 0x12;
		private readonly IToy _toy;
		private readonly List<StreamingServiceSlot> _slots = new List<StreamingServiceSlot>();

		public event EventHandler<IEnumerable<SensorDataArgs>> SensorDataHandler;

		public StreamingSensorControl(IToy toy, bool hasColorSensor)
		{
			_toy = toy;
			var motion = new StreamingServiceSlot(2, Secondary);
			var light = new StreamingServiceSlot(1, Primary);
			motion.AddStreamingService(Service(0x0001, "attitude", -180, 180, "pitch", "roll", "yaw"));
			motion.AddStreamingService(Service(0x0002, "accelerometer", -16, 16, "x", "y", "z"));
			motion.AddStreamingService(Service(0x0004, "gyroscope", -2000, 2000, "x", "y", "z"));
			motion.AddStreamingService(Service(0x0006, "locator", -16000, 16000, "x", "y"));
			motion.AddStreamingService(Service(0x0007, "velocity", -500, 500, "x", "y"));
			light.AddStreamingService(Service(0x000A, "ambientLight", 0, 120000, "ambientLight"));
			// The color service is 8-bit on Primary and exists only when hasColorSensor is set.
			// Red, green, blue and index span 0..255; confidence spans 0..1.
			if (hasColorSensor)
				light.AddStreamingService(new StreamingService(0x0003, "colorDetection", StreamingDataSizes.EightBit,
					new HashSet<StreamingServiceAttribute>(new[] { "red", "green", "blue", "index", "confidence" }.Select((n, i) => new StreamingServiceAttribute(i, n, 0, n == "confidence" ? 1 : 255))),
					new HashSet<byte> { Primary }));
			// Light is added before motion, so Stream handles the light slot first and token
			// lookup checks it first.
			_slots.Add(light);
			_slots.Add(motion);
			if (_toy is IStreamingServiceDataNotify notify)
				notify.StreamingServiceDataNotifyHandler += OnStreamingServiceData;
		}

		public ushort Interval { get; set; } = 100;
		public byte Count { get; set; }
		public IEnumerable<string> SupportedSensorGroupNames => _slots.SelectMany(s => s.SupportedStreamingServicesByName.Keys);
		public IEnumerable<string> EnabledSensorGroupnames => _slots.SelectMany(s => s.EnabledStreamingServicesById.Values.Select(v => v.Name));

		public void Enable(IEnumerable<string> sensorGroupNames)
		{
			foreach (var name in sensorGroupNames)
				foreach (var slot in _slots)
					slot.EnableStreamingService(name);
			Stream();
		}

		public void Disable(IEnumerable<string> sensorGroupNames)
		{
			foreach (var name in sensorGroupNames)
				foreach (var slot in _slots)
					slot.DisableStreamingService(name);
			Stream();
		}

		public void DisableAll()
		{
			foreach (var slot in _slots)
				slot.DisableAllStreamingServices();
			Stream();
		}

		private void Stream()
		{
			// Each slot is stopped and cleared before it gets any new configuration, so a slot
			// with nothing enabled stays stopped. Otherwise it is configured with its token and
			// started at Interval milliseconds.
			foreach (var slot in _slots)
			{
				(_toy as IStopStreamingServiceTargetCommand)?.StopStreamingService(slot.Processor);
				(_toy as IClearStreamingServiceTargetCommand)?.ClearStreamingService(slot.Processor);
				if (!slot.HasEnabledStreamingServices())
					continue;
				(_toy as IConfigureStreamingServiceTargetCommand)?.ConfigureStreamingService((byte)slot.Token, slot.GetStreamingServicesConfiguration(), slot.Processor);
				(_toy as IStartStreamingServiceTargetCommand)?.StartStreamingService(Interval, slot.Processor);
			}
		}

		private void OnStreamingServiceData(object sender, StreamingServiceDataNotifyEventArgs e)
		{
			// A notify whose token matches no slot is ignored.
			var slot = _slots.FirstOrDefault(s => s.Token == e.Token);
			if (slot == null)
				return;
			var result = new List<SensorDataArgs>();
			// One read offset runs across all services of the frame, in ascending service id and
			// then attribute index.
			int i = 0;
			foreach (var service in slot.EnabledStreamingServicesById.OrderBy(s => s.Key).Select(s => s.Value))
			{
				var size = service.DataSize.NumberOfBytes;
				// Largest unsigned value of the size: 255 for 8-bit, 4294967295 for 32-bit.
				var full = Math.Pow(2, 8 * size) - 1;
				var values = new List<float>();
				foreach (var attribute in service.AttributesByIndex.OrderBy(a => a.Key).Select(a => a.Value))
				{
					// A short frame drops the whole notify, including services already decoded.
					if (i + size > e.SensorData.Length)
						return;
					ulong raw = 0;
					for (int b = 0; b < size; b++)
						raw = (raw << 8) | e.SensorData[i++];
					// Scales linearly from 0..full to minimum..maximum. Attitude raw 2147483648
					// gives about -180 + 0.5 * 360 = 0; confidence raw 255 gives 1.
					values.Add((float)(attribute.MinimumValue + raw / full * (attribute.MaximumValue - attribute.MinimumValue)));
				}
				var args = SensorStreamReader.Create(service.Name, values.ToArray());
				if (args != null)
					result.Add(args);
			}
			if (result.Count > 0)
				SensorDataHandler?.Invoke(_toy, result);
		}

		/// <summary>
		/// Every service built here is 32-bit on Secondary. Its attributes are indexed from 0 in
		/// the order given and all share one minimum and maximum.
		/// </summary>
		private static StreamingService Service(int id, string name, double minimum, double maximum, params string[] attributes)
		{
			return new StreamingService(id, name, StreamingDataSizes.ThirtyTwoBit,
				new HashSet<StreamingServiceAttribute>(attributes.Select((n, i) => new StreamingServiceAttribute(i, n, minimum, maximum))),
				new HashSet<byte> { Secondary });
		}
	}
}
