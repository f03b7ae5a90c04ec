/*
 * Numeric codes for toy animations and LEDs, where each member is a single bit. Both animation
 * enums run past the 32 bits of an int and start again at 0x1, so a second group of members reuses
 * the values of the first group.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
	public enum Bb9EToyAnimation
	{
		EmoteAlarm = 0x1,
		EmoteNo = 0x2,
		EmoteScanSweep = 0x4,
		EmoteScared = 0x8,
		EmoteYes = 0x10,
		EmoteAffirmative = 0x20,
		EmoteAgitated = 0x40,
		EmoteAngry = 0x80,
		EmoteContent = 0x100,
		EmoteExcited = 0x200,
		EmoteFiery = 0x400,
		EmoteGreetings = 0x800,
		EmoteNervous = 0x1000,
		EmoteSleep = 0x4000,
		EmoteSurprised = 0x8000,
		EmoteUnderstood = 0x10000,
		Hit = 0x20000,
		WwmAngry = 0x40000,
		WwmAnxious = 0x80000,
		WwmBow = 0x100000,
		WwmCurious = 0x400000,
		WwmDoubleTake = 0x800000,
		WwmExcited = 0x1000000,
		WwmFiery = 0x2000000,
		WwmHappy = 0x4000000,
		WwmJittery = 0x8000000,
		WwmLaugh = 0x10000000,
		WwmLongShake = 0x20000000,
		WwmNo = 0x40000000,
		/// <summary>
		/// 0x80000000 exceeds the range of int, so it is cast unchecked, giving int.MinValue
		/// (-2147483648), the top bit of the 32-bit word.
		/// </summary>
		WwmOminous = unchecked((int)0x80000000),
		/// <summary>
		/// Values restart here, so WwmRelieved equals EmoteAlarm (0x1). Casting an int back to this
		/// enum cannot tell the two apart, and a mask alone does not say which group a bit belongs
		/// to.
		/// </summary>
		WwmRelieved = 0x1,
		WwmSad = 0x2,
		WwmScared = 0x4,
		WwmShake = 0x8,
		WwmSurprised = 0x10,
		WwmTaunting = 0x20,
		WwmWhisper = 0x40,
		WwmYelling = 0x80,
		WwmYoohoo = 0x100,
		WwmFrustrated = 0x200,
		Idle1 = 0x400,
		Idle2 = 0x800,
		Idle3 = 0x1000,
		Eye1 = 0x2000,
		Eye2 = 0x4000,
		Eye3 = 0x8000,
		Eye4 = 0x10000
	}

	/// <summary>
	/// Five single-bit LED codes, so OR-ing them combines choices, e.g. BodyRed | BodyBlue = 0x5.
	/// </summary>
	public enum Bb9EToyLed
	{
		BodyRed = 0x1,
		BodyGreen = 0x2,
		BodyBlue = 0x4,
		Aiming = 0x8,
		Head = 0x10
	}

	public enum R2D2ToyAnimation
	{
		Charger1 = 0x1,
		Charger2 = 0x2,
		Charger3 = 0x4,
		Charger4 = 0x8,
		Charger5 = 0x10,
		Charger6 = 0x20,
		Charger7 = 0x40,
		EmoteAlarm = 0x80,
		EmoteAngry = 0x100,
		EmoteAnnoyed = 0x200,
		EmoteChatty = 0x400,
		EmoteDrive = 0x800,
		EmoteExcited = 0x1000,
		EmoteHappy = 0x2000,
		EmoteIonBlast = 0x4000,
		EmoteLaugh = 0x8000,
		EmoteNo = 0x10000,
		EmoteSad = 0x20000,
		EmoteSassy = 0x40000,
		EmoteScared = 0x80000,
		EmoteSpin = 0x100000,
		EmoteYes = 0x200000,
		EmoteScan = 0x400000,
		EmoteSleep = 0x800000,
		EmoteSurprised = 0x1000000,
		Idle1 = 0x2000000,
		Idle2 = 0x4000000,
		Idle3 = 0x8000000,
		PatrolAlarm = 0x10000000,
		PatrolHit = 0x20000000,
		PatrolPatrolling = 0x40000000,
		/// <summary>
		/// This uses the same unchecked cast as Bb9EToyAnimation, giving int.MinValue, the 32nd
		/// bit.
		/// </summary>
		WwmAngry = unchecked((int)0x80000000),
		/// <summary>
		/// Restarting at 0x1 means these members share values with the Charger members; for
		/// example, WwmAnxious equals Charger1.
		/// </summary>
		WwmAnxious = 0x1,
		WwmBow = 0x2,
		WwmConcern = 0x4,
		WwmCurious = 0x8,
		WwmDoubleTake = 0x10,
		WwmExcited = 0x20,
		WwmFiery = 0x40,
		WwmFrustrated = 0x80,
		WwmHappy = 0x100,
		WwmJittery = 0x200,
		WwmLaugh = 0x400,
		WwmLongShake = 0x800,
		WwmNo = 0x1000,
		WwmOminous = 0x2000,
		WwmRelieved = 0x4000,
		WwmSad = 0x8000,
		WwmScared = 0x10000,
		WwmShake = 0x20000,
		WwmSurprised = 0x40000,
		WwmTaunting = 0x80000,
		WwmWhisper = 0x100000,
		WwmYelling = 0x200000,
		WwmYoohoo = 0x400000,
		Motor = 0x800000
	}
}
