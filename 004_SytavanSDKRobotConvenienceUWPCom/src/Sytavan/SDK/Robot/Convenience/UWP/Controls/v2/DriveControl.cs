/*
 * Maps the drive interface onto DriveWithHeading, ResetYaw, SetRawMotors and SetStabilization.
 * Each call is sent only when the toy implements that command and is otherwise skipped without
 * error. Rolling, heading changes and stops all go through DriveWithHeading, and a stop is a drive
 * at speed 0 on the given heading. AimStartAsync and AimStopAsync just call their non-Async forms.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v2
{
	/// <summary>
	/// Driving a v2 toy with DriveWithHeading, ResetYaw, SetRawMotors and SetStabilization. Aiming
	/// leaves stabilization as it is, so heading commands can turn the toy; stopping the aim makes
	/// the current direction heading 0 and turns stabilization on.
	/// </summary>
	internal sealed class DriveControl : IDriveControl
	{
		private readonly IToy _toy;

		public DriveControl(IToy toy)
		{
			_toy = toy;
		}

		/// <summary>
		/// Set by AimStart and cleared by AimStop; no other member here reads it.
		/// </summary>
		public bool IsAiming { get; private set; }

		public void AimStart()
		{
			// Sends nothing to the toy; only the flag changes.
			IsAiming = true;
		}

		public void AimStartAsync() => AimStart();

		public void AimStop()
		{
			IsAiming = false;
			// Yaw is reset before stabilization is turned back on. Both use the non-Async command
			// forms, even when called from AimStopAsync.
			ResetHeading();
			SetStabilization(true);
		}

		public void AimStopAsync() => AimStop();

		public void ResetHeading() => (_toy as IResetYawCommand)?.ResetYaw();

		public void ResetHeadingAsync() => (_toy as IResetYawCommand)?.ResetYawAsync();

		public void SetHeading(ushort heading) => (_toy as IDriveWithHeadingCommand)?.DriveWithHeading(0, heading, 0);

		public void SetHeadingAsync(ushort heading) => (_toy as IDriveWithHeadingCommand)?.DriveWithHeadingAsync(0, heading, 0);

		public void RollStart(ushort heading, short speed) => (_toy as IDriveWithHeadingCommand)?.DriveWithHeading(Speed(speed), heading, Flags(speed));

		public void RollStartAsync(ushort heading, short speed) => (_toy as IDriveWithHeadingCommand)?.DriveWithHeadingAsync(Speed(speed), heading, Flags(speed));

		public void RollStop(ushort heading) => SetHeading(heading);

		public void RollStopAsync(ushort heading) => SetHeadingAsync(heading);

		/// <summary>
		/// The two RawMotorModes enums are cast by underlying value, so their members must keep
		/// matching numbers.
		/// </summary>
		public void SetRawMotors(Controls.RawMotorModes leftMode, byte leftSpeed, Controls.RawMotorModes rightMode, byte rightSpeed)
			=> (_toy as ISetRawMotorsCommand)?.SetRawMotors((Commands.Drive.RawMotorModes)leftMode, leftSpeed, (Commands.Drive.RawMotorModes)rightMode, rightSpeed);

		public void SetRawMotorsAsync(Controls.RawMotorModes leftMode, byte leftSpeed, Controls.RawMotorModes rightMode, byte rightSpeed)
			=> (_toy as ISetRawMotorsCommand)?.SetRawMotorsAsync((Commands.Drive.RawMotorModes)leftMode, leftSpeed, (Commands.Drive.RawMotorModes)rightMode, rightSpeed);

		public void SetStabilization(bool isEnabled) => (_toy as ISetStabilizationCommand)?.SetStabilization(Index(isEnabled));

		public void SetStabilizationAsync(bool isEnabled) => (_toy as ISetStabilizationCommand)?.SetStabilizationAsync(Index(isEnabled));

		private static StabilizationIndexes Index(bool isEnabled) => isEnabled ? StabilizationIndexes.FullControlSystem : StabilizationIndexes.NoControlSystem;

		/// <summary>
		/// Casting to int before Math.Abs keeps short.MinValue from overflowing. The magnitude is
		/// capped at 255, so -300 sends 255 with the reverse flag and 100 sends 100 forward.
		/// </summary>
		private static byte Speed(short speed) => (byte)Math.Min(255, Math.Abs((int)speed));

		private static byte Flags(short speed) => speed < 0 ? DriveFlags.DriveReverse : (byte)0;
	}
}
