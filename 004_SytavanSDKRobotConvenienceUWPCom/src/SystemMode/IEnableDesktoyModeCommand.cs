/*
 * Turns desktoy mode on or off by a flag, synchronously or as a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IEnableDesktoyModeCommand
	{
		void EnableDesktoyMode(bool isEnabled);
		Task EnableDesktoyModeAsync(bool isEnabled);
	}
}
