/*
 * An out-of-box state request sent to the receiver chosen by a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IGetOutOfBoxStateTargetCommand
	{
		void GetOutOfBoxState(byte targetId);
		Task GetOutOfBoxStateAsync(byte targetId);
	}
}
