/*
 * Exposes a stats environment value and an Activate call for stats.
 */
using ElbeVia.Enums;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IStatsControl
	{
		StatsEnvironment StatsEnvironment { get; }

		void Activate();
	}
}
