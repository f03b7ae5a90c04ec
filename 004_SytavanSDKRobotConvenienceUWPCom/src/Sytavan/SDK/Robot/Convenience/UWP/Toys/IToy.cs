using Windows.System.Threading;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
	public interface IToy
	{
		/// <summary>
		/// Numeric id used to target sistrs at this toy via SendSistr(nativeObjectId, ...).
		/// </summary>
		int NativeToyId { get; }
		string Name { get; }
		ToyTypes ToyType { get; }

		/// <summary>
		/// Returns the unique identifier of the specific instance of the toy.
		/// </summary>
		string Identifier { get; }

		/// <summary>
		/// Returns the current operating state of the toy.
		/// </summary>
		ToyStates State { get; set; }

		/// <summary>
		/// Returns whether the toy has disconnected intentionally.
		/// </summary>
		bool IntentionalDisconnect { get; }

		/// <summary>
		/// Lifecycle: Init, then ToyReady; PutAway undoes ready, and Cleanup frees the toy.
		/// </summary>
		void Init();
		void ToyReady();
		void PutAway();
		void Cleanup();
		void SleepAndDisconnect();

		/// <summary>
		/// This method returns the representation of the toy formatted as a string for 
		/// transmission to the main app code.
		/// </summary>
		/// <returns>The encoded string representation of the Toy.</returns>
		string ToDiscoveryString();
	}
}
