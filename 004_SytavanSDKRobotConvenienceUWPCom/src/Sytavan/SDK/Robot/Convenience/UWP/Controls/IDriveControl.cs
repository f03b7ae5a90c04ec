/*
 * Driving contract covering aiming, heading, rolling, raw motor and stabilization commands, each
 * paired with an Async variant that is also declared void, so callers cannot await its completion.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IDriveControl
	{
		bool IsAiming { get; }

		void AimStart();
		void AimStartAsync();
		void AimStop();
		void AimStopAsync();
		void ResetHeading();
		void ResetHeadingAsync();
		void SetHeading(ushort heading);
		void SetHeadingAsync(ushort heading);
		/// <summary>
		/// Speed is a signed short while heading is an unsigned ushort.
		/// </summary>
		void RollStart(ushort heading, short speed);
		void RollStartAsync(ushort heading, short speed);
		void RollStop(ushort heading);
		void RollStopAsync(ushort heading);
		/// <summary>
		/// Each side takes its own mode and a byte speed from 0 to 255.
		/// </summary>
		void SetRawMotors(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed);
		void SetRawMotorsAsync(RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed);
		void SetStabilization(bool isEnabled);
		void SetStabilizationAsync(bool isEnabled);
	}
}
