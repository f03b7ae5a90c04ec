/*
 * Async contract that switches a command queue on or off and returns an int result.
 */
using Windows.System.Threading;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
	public interface ICommandSetCommandQueue
	{
		System.Threading.Tasks.Task<int> SetCommandQueueAsync(bool enable);
	}
}
