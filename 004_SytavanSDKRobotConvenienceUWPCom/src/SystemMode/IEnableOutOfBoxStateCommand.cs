/*
 * Turns the out-of-box state on or off, synchronously or as a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IEnableOutOfBoxStateCommand
	{
		void EnableOutOfBoxState(bool isEnabled);
		Task EnableOutOfBoxStateAsync(bool isEnabled);
	}
}
