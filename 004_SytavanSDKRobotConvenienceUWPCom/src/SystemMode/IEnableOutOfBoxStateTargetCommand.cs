/*
 * An out-of-box state switch like IEnableOutOfBoxStateCommand, plus a byte targetId that selects
 * the receiver.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IEnableOutOfBoxStateTargetCommand
	{
		void EnableOutOfBoxState(bool isEnabled, byte targetId);
		Task EnableOutOfBoxStateAsync(bool isEnabled, byte targetId);
	}
}
