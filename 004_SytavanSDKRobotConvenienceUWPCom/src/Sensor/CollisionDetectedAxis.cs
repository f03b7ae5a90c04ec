/*
 * Two bit flags, so both axes together are 0x03.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
	public static class CollisionDetectedAxis
	{
		public const byte XAxis = 0x01;
		public const byte YAxis = 0x02;
	}
}
