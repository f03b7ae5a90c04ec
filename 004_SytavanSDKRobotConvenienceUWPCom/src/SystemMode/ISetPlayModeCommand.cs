/*
 * Sets the play mode by a ushort identifier, which ranges from 0 to 65535.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface ISetPlayModeCommand
	{
		void SetPlayMode(ushort identifier);
		Task SetPlayModeAsync(ushort identifier);
	}
}
