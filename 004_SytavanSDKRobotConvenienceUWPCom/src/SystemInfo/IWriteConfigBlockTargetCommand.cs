/*
 * Write config block command addressed by a byte targetId, sync or async.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface IWriteConfigBlockTargetCommand
	{
		void WriteConfigBlock(byte targetId);
		Task WriteConfigBlockAsync(byte targetId);
	}
}
