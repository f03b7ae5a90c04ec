namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
	/// <summary>
	/// Advertised name prefixes used to match discovered toys to models, e.g. "SB-" for BOLT. Each
	/// prefix is three characters except "SYTAVAN-", so a maintainer adding one should keep
	/// prefixes distinct so no name matches two models.
	/// </summary>
	public struct ToyPrefix
	{
		public const string Bb8Prefix          = "BB-";
		public const string OlliePrefix        = "2B-";
		public const string SprkPlusPrefix     = "SK-";
		public const string R2D2Prefix         = "D2-";
		public const string SytavanPrefix       = "SYTAVAN-";
		public const string Bb9EPrefix         = "GB-";
		public const string SytavanMiniPrefix   = "SM-";
		public const string R2Q5Prefix         = "Q5-";
		public const string SytavanBoltPrefix   = "SB-";
		public const string GarvoviaPrefix    = "SD-";
		public const string SytavanRvrPrefix    = "RV-";
		public const string SytavanHugoPrefix   = "HG-";
		public const string SytavanBoltPlusPrefix = "BP-";
	}

	/// <summary>
	/// Numeric values are explicit; keep them stable if states are stored or compared as integers.
	/// FailedConnectInCharger is separate from FailedConnect.
	/// </summary>
	public enum ToyStates
	{
		Disconnected            = 0,
		Connecting              = 1,
		Connected               = 2,
		FailedConnect           = 3,
		Disconnecting           = 4,
		MainAppCorrupt          = 5,
		FailedConnectInCharger  = 6
	}

	/// <summary>
	/// Represents different toy types supported by the Sytavan SDK
	/// </summary>
	public enum ToyTypes
	{
		/// <summary>
		/// Unrecognized or invalid toy type
		/// </summary>
		Invalid         = 0,
		
		/// <summary>
		/// Represents Sytavan's BB-8 toy
		/// </summary>
		Bb8             = 1,

		/// <summary>
		/// Represents Sytavan's Ollie toy
		/// </summary>
		Ollie           = 4,

		/// <summary>
		/// Represents Sytavan's Sprk+ toy
		/// </summary>
		SprkPlus        = 5,

		/// <summary>
		/// Represents Sytavan's R2-D2 toy
		/// </summary>
		R2D2            = 6,

		/// <summary>
		/// Represents Sytavan's classic ball
		/// </summary>
		Sytavan          = 7,

		/// <summary>
		/// Represents Sytavan's BB-9E toy
		/// </summary>
		Bb9E            = 8,

		/// <summary>
		/// Represents Sytavan's Mini toy
		/// </summary>
		SytavanMini      = 9,

		/// <summary>
		/// Represents Sytavan's R2-Q5 toy
		/// </summary>
		R2Q5            = 10,

		/// <summary>
		/// Represents Sytavan's BOLT toy
		/// </summary>
		SytavanBolt      = 14,

		/// <summary>
		/// Represents Sytavan's Garvovia toy
		/// </summary>
		Garvovia       = 15,

		/// <summary>
		/// Represents Sytavan's RVR toy
		/// </summary>
		SytavanRvr       = 16,
		
		/// <summary>
		/// UFT-8/Bluegiga is how H.U.G.O. names himself
		/// </summary>
		SytavanHugo      = 17,

		/// <summary>
		/// Represents Sytavan's Bolt Plus toy
		/// </summary>
		SytavanBoltPlus  = 18
	}
}
