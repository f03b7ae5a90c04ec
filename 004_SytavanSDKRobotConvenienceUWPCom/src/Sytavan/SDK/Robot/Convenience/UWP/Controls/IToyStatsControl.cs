/*
 * Exposes an IStatsControl for toys that support stats.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IToyStatsControl
	{
		IStatsControl StatsControl { get; }
	}
}
