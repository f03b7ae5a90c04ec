/*
 * Holds a version record as seven single-byte fields plus the response status. All of them are
 * filled once by the constructor and are read-only to outside code.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
using Timer = System.Timers.Timer;
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
	public sealed class GetVersionsResponseEventArgs : EventArgs
	{
		public byte RecordVersion { get; private set; }
		public byte ModelNumber { get; private set; }
		public byte MainAppVersionMajor { get; private set; }
		public byte MainAppVersionMinor { get; private set; }
		public byte BootloaderVersion { get; private set; }
		public byte OrbBasicVersion { get; private set; }
		public byte OverlayVersion { get; private set; }
		public IResponseStatus ResponseStatus { get; private set; }

		/// <summary>
		/// All seven byte arguments share one type and are bound by position, so a reordered call
		/// still compiles but puts values in the wrong properties. Keep the argument order matching
		/// the property list above.
		/// </summary>
		public GetVersionsResponseEventArgs(IResponseStatus responseStatus, byte recordVersion, byte modelNumber, byte mainAppVersionMajor, byte mainAppVersionMinor, byte bootloaderVersion, byte orbBasicVersion, byte overlayVersion)
		{
			this.RecordVersion = recordVersion;
			this.ModelNumber = modelNumber;
			this.MainAppVersionMajor = mainAppVersionMajor;
			this.MainAppVersionMinor = mainAppVersionMinor;
			this.BootloaderVersion = bootloaderVersion;
			this.OrbBasicVersion = orbBasicVersion;
			this.OverlayVersion = overlayVersion;
			this.ResponseStatus = responseStatus;
		}
	}
}
