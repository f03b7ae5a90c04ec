/*
 * Sets several LEDs at once from byte values keyed by int; its Async variant returns void.
 */
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IMultiLedControl
	{
		void SetLeds(IDictionary<int, byte> values);
		void SetLedsAsync(IDictionary<int, byte> values);
	}
}
