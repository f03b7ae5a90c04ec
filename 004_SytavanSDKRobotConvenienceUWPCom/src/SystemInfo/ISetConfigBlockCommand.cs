/*
 * Sends a config block made of a metadata version, a block version and application bytes, either
 * synchronously or as an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public interface ISetConfigBlockCommand
	{
		void SetConfigBlock(uint metaDataVersion, uint configBlockVersion, byte[] applicationData);
		Task SetConfigBlockAsync(uint metaDataVersion, uint configBlockVersion, byte[] applicationData);
	}
}
