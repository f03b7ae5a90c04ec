/*
 * Requests the out-of-box state, though neither overload returns the state itself.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
	public interface IGetOutOfBoxStateCommand
	{
		void GetOutOfBoxState();
		Task GetOutOfBoxStateAsync();
	}
}
