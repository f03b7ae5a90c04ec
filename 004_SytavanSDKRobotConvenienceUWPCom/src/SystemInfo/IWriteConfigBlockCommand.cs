/*
 * Parameterless write config block command, offered both synchronously and as an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface IWriteConfigBlockCommand
	{
		void WriteConfigBlock();
		Task WriteConfigBlockAsync();
	}
}
