/*
 * The same config block command as ISetConfigBlockCommand, with an extra byte targetId that
 * chooses which target the block is sent to.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface ISetConfigBlockTargetCommand
	{
		void SetConfigBlock(uint metaDataVersion, uint configBlockVersion, byte[] applicationData, byte targetId);
		Task SetConfigBlockAsync(uint metaDataVersion, uint configBlockVersion, byte[] applicationData, byte targetId);
	}
}
