/*
 * Maps IDriveControl calls onto v1 command interfaces by casting the toy, and a call does nothing
 * if the toy lacks that interface. AimStop restores driving in order: back LED off, heading reset
 * to 0, then stabilization on. The Aim Async methods simply run the synchronous ones.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v1
{
	/// <summary>
	/// Driving a v1 toy with Roll, SetHeading, SetRawMotors and SetStabilization. Aiming lights
	/// the back LED and leaves stabilization as it is, so heading commands can turn the toy.
	/// </summary>
	internal sealed class DriveControl : IDriveControl
	{
		private readonly IToy _toy;

		public DriveControl(IToy toy)
		{
			_toy = toy;
		}

		public bool IsAiming { get; private set; }

		public void AimStart()
		{
			IsAiming = true;
			(_toy as ISetBackLedBrightnessCommand)?.SetBackLedBrightness(255);
		}

		public void AimStartAsync() => AimStart();

		public void AimStop()
		{
			IsAiming = false;
			(_toy as ISetBackLedBrightnessCommand)?.SetBackLedBrightness(0);
			ResetHeading();
			SetStabilization(true);
		}

		public void AimStopAsync() => AimStop();

		public void ResetHeading() => SetHeading(0);

		public void ResetHeadingAsync() => SetHeadingAsync(0);

		public void SetHeading(ushort heading) => (_toy as ISetHeadingCommand)?.SetHeading(heading);

		public void SetHeadingAsync(ushort heading) => (_toy as ISetHeadingCommand)?.SetHeadingAsync(heading);

		/// <summary>
		/// A negative speed sets the reverse flag and drives at its magnitude, so -300 becomes 300
		/// and is then clamped to 255. The heading is cast to short, so values above 32767 wrap
		/// negative; for example, 40000 gives -25536.
		/// </summary>
		public void RollStart(ushort heading, short speed) => (_toy as IRollCommand)?.Roll(Speed(speed), (short)heading, RollModes.Go, speed < 0 ? ReverseFlags.On : ReverseFlags.Off);

		public void RollStartAsync(ushort heading, short speed) => (_toy as IRollCommand)?.RollAsync(Speed(speed), (short)heading, RollModes.Go, speed < 0 ? ReverseFlags.On : ReverseFlags.Off);

		/// <summary>
		/// Stopping sends speed 0 in Stop mode, with the given heading and reverse off.
		/// </summary>
		public void RollStop(ushort heading) => (_toy as IRollCommand)?.Roll(0, (short)heading, RollModes.Stop, ReverseFlags.Off);

		public void RollStopAsync(ushort heading) => (_toy as IRollCommand)?.RollAsync(0, (short)heading, RollModes.Stop, ReverseFlags.Off);

		/// <summary>
		/// The two RawMotorModes enums are converted by numeric value, so their members must keep
		/// matching numbers.
		/// </summary>
		public void SetRawMotors(Controls.RawMotorModes leftMode, byte leftSpeed, Controls.RawMotorModes rightMode, byte rightSpeed)
			=> (_toy as ISetRawMotorsCommand)?.SetRawMotors((Commands.Sytavan.RawMotorModes)leftMode, leftSpeed, (Commands.Sytavan.RawMotorModes)rightMode, rightSpeed);

		public void SetRawMotorsAsync(Controls.RawMotorModes leftMode, byte leftSpeed, Controls.RawMotorModes rightMode, byte rightSpeed)
			=> (_toy as ISetRawMotorsCommand)?.SetRawMotorsAsync((Commands.Sytavan.RawMotorModes)leftMode, leftSpeed, (Commands.Sytavan.RawMotorModes)rightMode, rightSpeed);

		public void SetStabilization(bool isEnabled) => (_toy as ISetStabilizationCommand)?.SetStabilization(isEnabled);

		public void SetStabilizationAsync(bool isEnabled) => (_toy as ISetStabilizationCommand)?.SetStabilizationAsync(isEnabled);

		/// <summary>
		/// Widening to int before Abs lets short.MinValue give 32768 instead of overflowing, and
		/// the result is then clamped to 255.
		/// </summary>
		private static byte Speed(short speed) => (byte)System.Math.Min(255, System.Math.Abs((int)speed));
	}
}
