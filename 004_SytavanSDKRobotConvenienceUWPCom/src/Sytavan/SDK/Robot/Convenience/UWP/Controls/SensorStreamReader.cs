/*
 * Tracks which of a toy's sensor groups are enabled, builds the masks that request them, and
 * decodes a frame of floats into one args object per group. Mask and Read both walk only the
 * enabled groups. Between requesting a stream and reading it they must see the same enabled set,
 * or values land on the wrong sensors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sytavan.SDK.Robot.Convenience.UWP.Sensors;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	/// <summary>
	/// Sensor groups of a toy, which of them are enabled, their stream masks, and the turning of a
	/// streamed frame into SensorData*Args. A frame holds one value per enabled sensor: the
	/// sensors of mask 1 first, then those of mask 2, each highest bit first.
	/// </summary>
	internal sealed class SensorStreamReader
	{
		private readonly List<SensorGroup> _groups;
		private readonly HashSet<string> _enabled = new HashSet<string>();

		public SensorStreamReader(List<SensorGroup> groups)
		{
			_groups = groups ?? new List<SensorGroup>();
		}

		public IEnumerable<string> SupportedGroupNames => _groups.Select(g => g.GroupName);

		public IEnumerable<string> EnabledGroupNames => _enabled.ToList();

		/// <summary>
		/// Names that are not supported are skipped silently, and duplicates collapse in the set.
		/// </summary>
		public void Enable(IEnumerable<string> names) { foreach (var n in names) if (SupportedGroupNames.Contains(n)) _enabled.Add(n); }

		public void Disable(IEnumerable<string> names) { foreach (var n in names) _enabled.Remove(n); }

		public void DisableAll() => _enabled.Clear();

		/// <summary>
		/// ORs the bits of every sensor in enabled groups that carry this mask index. If only
		/// sensors with bits 0x4 and 0x2 in mask 1 are enabled, Mask(1) is 0x6 and Mask(2) is 0.
		/// </summary>
		public uint Mask(byte maskIndex)
		{
			uint mask = 0;
			foreach (var g in EnabledGroups().Where(g => g.Mask == maskIndex))
				foreach (var s in g.Sensors)
					mask |= s.Bit;
			return mask;
		}

		public List<SensorDataArgs> Read(IList<float> raw)
		{
			var result = new List<SensorDataArgs>();
			var values = new Dictionary<Sensor, float>();
			int i = 0;
			// Order is mask 1 before mask 2, each by descending bit. With 0x4 and 0x2 in mask 1
			// and 0x8 in mask 2, raw[0] goes to 0x4, raw[1] to 0x2 and raw[2] to 0x8; extra raw
			// values are ignored.
			foreach (var s in EnabledGroups().SelectMany(g => g.Sensors.Select(s => (g.Mask, s))).OrderBy(x => x.Mask).ThenByDescending(x => x.s.Bit).Select(x => x.s))
			{
				// A frame too short for the enabled sensors returns the still-empty list, so a
				// partial frame yields no args at all.
				if (i >= raw.Count)
					return result;
				values[s] = Convert(s.Modifier, raw[i++]);
			}
			foreach (var g in EnabledGroups())
			{
				// Values are put back into each group's own sensor order, which can differ from
				// frame order.
				var data = g.Sensors.Select(s => values[s]).ToArray();
				var args = Create(g.GroupName, data);
				// Groups whose name Create does not recognise produce null and are dropped.
				if (args != null)
					result.Add(args);
			}
			return result;
		}

		private IEnumerable<SensorGroup> EnabledGroups() => _groups.Where(g => _enabled.Contains(g.GroupName));

		/// <summary>
		/// Applies a conversion of the form "@var", "@var * k", "@var / k", "@var + k" or "@var - k".
		/// </summary>
		internal static float Convert(string modifier, float value)
		{
			if (string.IsNullOrWhiteSpace(modifier))
				return value;
			// For "@var * 2" the remainder "* 2" splits into an operator and a constant, so a
			// value of 3 becomes 6. Anything other than two tokens, such as a bare "@var", leaves
			// the value unchanged.
			var parts = modifier.Replace("@var", "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
				return value;
			// Invariant culture means the constant uses a dot as its decimal point whatever the
			// current culture. Text that is not a number throws FormatException.
			var k = float.Parse(parts[1], CultureInfo.InvariantCulture);
			switch (parts[0])
			{
				case "*": return value * k;
				case "/": return value / k;
				case "+": return value + k;
				case "-": return value - k;
				default: return value;
			}
		}

		internal static SensorDataArgs Create(string groupName, float[] data)
		{
			switch (groupName)
			{
				case "attitude": return new SensorDataAttitudeArgs(data);
				case "accelerometer": return new SensorDataAccelerationArgs(data);
				case "gyroscope": return new SensorDataGyroscopeArgs(data);
				case "quaternion": return new SensorDataQuaternionArgs(data);
				case "locator": return new SensorDataLocatorArgs(data);
				case "velocity": return new SensorDataVelocityArgs(data);
				case "speed": return new SensorDataSpeedArgs(data);
				case "accelOne": return new SensorDataAccelOneArgs(data);
				case "backEmf": return new SensorDataBackEmfArgs(data);
				case "coreTime": return new SensorDataCoreTimeArgs(data);
				case "ambientLight": return new SensorDataAmbientLightArgs(data);
				// This reads data[4], so the group needs at least five values. Its flag is true
				// when the fifth value is above zero.
				case "colorDetection": return new SensorDataColorDetectionArgs(data[4] > 0, data);
				default: return null;
			}
		}
	}
}
