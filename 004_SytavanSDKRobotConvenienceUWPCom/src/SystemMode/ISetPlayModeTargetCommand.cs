/*
 * Sets the play mode by a ushort identifier and sends it to the receiver chosen by a byte
 * targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface ISetPlayModeTargetCommand
	{
		void SetPlayMode(ushort identifier, byte targetId);
		Task SetPlayModeAsync(ushort identifier, byte targetId);
	}
}
