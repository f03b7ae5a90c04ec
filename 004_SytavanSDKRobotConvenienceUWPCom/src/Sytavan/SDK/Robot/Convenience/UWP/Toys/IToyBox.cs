using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Events;
using Sytavan.SDK.Robot.Convenience.UWP.Toys.Filters;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
	/// <summary>
	/// Finds toys, readies and puts them away, and reports each step through the events below.
	/// </summary>
	public interface IToyBox 
	{
		event EventHandler<ToyFoundEventArgs> ToyFound;
		event EventHandler<ToyFoundClassicEventArgs> ToyFoundClassic;
		event EventHandler<ToyReadyEventArgs> ToyReady;
		event EventHandler<ToyPutAwayEventArgs> ToyPutAway;
		event EventHandler<ToyCorruptEventArgs> ToyCorrupt;

		event EventHandler<ToyFailedToConnectEventArgs> ToyFailedToConnect;
		/// <summary>
		/// Shares ToyFailedToConnectEventArgs with ToyFailedToConnect, but is raised for a toy that
		/// fails to connect while in its charger.
		/// </summary>
		event EventHandler<ToyFailedToConnectEventArgs> ToyFailedToConnectInCharger;

		/// <summary>
		/// Keyed by toy name, so two toys with the same name cannot both be held here.
		/// </summary>
		IDictionary<string, IToy> ToysByName { get; }
		IEnumerable<IToy> Toys { get; }


		/// <summary>
		/// This method reinitializes the toy box to a re-usable state.
		/// </summary>
		Task InitializeAsync(Microsoft.Extensions.Logging.ILogger? logger = null, Microsoft.Extensions.Logging.LogLevel logLevel = Microsoft.Extensions.Logging.LogLevel.Information);

		/// <summary>
		/// This method puts the toy box into it's permanent exit path.
		/// </summary>
		Task FinalAsync();

		/// <summary>
		/// Apply Set Filter
		/// </summary>
		void SetFilter(IToyFilter filter);

		/// <summary>
		/// The query looking for toys using a filter.
		/// </summary>
		/// <param name="filter">A toy filter</param>
		/// <param name="timeout">Time in seconds the lookup query is to be executed</param>
		void LookForToys(IToyFilter? filter, float timeout);

		/// <summary>
		/// Stop the lookup query
		/// </summary>
		void StopLookingForToys();

		/// <summary>
		/// Readies the specified toy.
		/// </summary>
		Task<bool> ReadyToyAsync(IToy toy);

		/// <summary>
		/// Readies the toy using the specified name.
		/// </summary>
		Task<bool> ReadyToyAsync(string toyName);

		/// <summary>
		/// Puts the specified toy away, undoing what ready does.
		/// </summary>
		Task PutAwayToyAsync(IToy toy);

		/// <summary>
		/// Fully reset the toybox if it ever gets into an unkown state.
		/// </summary>
		Task ResetAsync();
	}
}
