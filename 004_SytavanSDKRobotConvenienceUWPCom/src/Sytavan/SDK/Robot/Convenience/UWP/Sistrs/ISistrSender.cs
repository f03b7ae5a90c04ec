using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Sistrs
{
	internal interface ISistrSender
	{
		/// <summary>
		/// This event gets fired when a sistr comes in.
		/// </summary>
		event EventHandler<ReceivedSistrEventArgs> ReceivedSistr;

		/// <summary>
		/// Sends a sistr to the main app.
		/// </summary>
		/// <param name="sistr"></param>
		void SendSistr(string sistr);

		/// <summary>
		/// Sends a specifically targeted sistr to the main app.
		/// </summary>
		/// <param name="nativeObjectId"></param>
		/// <param name="sistr"></param>
		void SendSistr(int nativeObjectId, string sistr);

		/// <summary>
		/// Sends a sistr to the main app asynchronously.
		/// </summary>
		/// <param name="sistr"></param>
		Task SendSistrAsync(string sistr);

		/// <summary>
		/// Sends a targeted sistr to the main app asynchronously.
		/// </summary>
		/// <param name="nativeObjectId"></param>
		/// <param name="sistr"></param>
		/// <returns></returns>
		Task SendSistrAsync(int nativeObjectId, string sistr);
	}
}
