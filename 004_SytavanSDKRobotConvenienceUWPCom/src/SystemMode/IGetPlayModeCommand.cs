/*
 * Requests the play mode, though neither overload returns the mode itself.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IGetPlayModeCommand
	{
		void GetPlayMode();
		Task GetPlayModeAsync();
	}
}
