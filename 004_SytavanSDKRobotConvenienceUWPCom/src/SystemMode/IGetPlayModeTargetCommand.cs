/*
 * A play mode request addressed to the receiver given by a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IGetPlayModeTargetCommand
	{
		void GetPlayMode(byte targetId);
		Task GetPlayModeAsync(byte targetId);
	}
}
