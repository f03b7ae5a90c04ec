/*
 * A desktoy mode switch like IEnableDesktoyModeCommand, with a byte targetId choosing the
 * receiver.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IEnableDesktoyModeTargetCommand
	{
		void EnableDesktoyMode(bool isEnabled, byte targetId);
		Task EnableDesktoyModeAsync(bool isEnabled, byte targetId);
	}
}
