using System.Collections.Generic;
using System.Text.Json;
using ElbeVia.Enums;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	/// <summary>
	/// Collects a toy's identity (model, chassis, SKU, ids, MAC) once it is initialised and hands it
	/// on as one stats record. Subclasses ask the toy and fill _responseMap, removing each key from
	/// _requiredResponses when its answer comes.
	/// </summary>
	public abstract class StatsControl : IStatsControl
	{
		private static bool _isEnabled;

		protected IToy _toy;
		protected readonly HashSet<string> _requiredResponses = new HashSet<string>();
		protected readonly IDictionary<string, string> _responseMap = new Dictionary<string, string>();
		protected string _urlSuffix;

		public StatsEnvironment StatsEnvironment { get; set; } = StatsEnvironment.Production;

		protected StatsControl(IToy toy, string version)
		{
			_toy = toy;
			_urlSuffix = "stats/" + version.ToLowerInvariant();
			_responseMap["StatsVersion"] = version;
		}

		/// <summary>
		/// Stats are handed on only after the app has enabled them.
		/// </summary>
		public static void Enable()
		{
			_isEnabled = true;
		}

		public void Activate()
		{
			_responseMap["Name"] = _toy.Name;
			_responseMap["ToyType"] = _toy.ToyType.ToString();
			ActivateInternal();
		}

		protected abstract void ActivateInternal();

		protected string BuildBody()
		{
			return JsonSerializer.Serialize(_responseMap);
		}

		/// <summary>
		/// The stats service has no client here: the record goes to the SDK log.
		/// </summary>
		protected void UploadStats(string body)
		{
			if (!_isEnabled)
				return;
			SdkLogger.Instance.Information($"Stats {StatsEnvironment} {_urlSuffix}: {body}");
		}
	}
}
