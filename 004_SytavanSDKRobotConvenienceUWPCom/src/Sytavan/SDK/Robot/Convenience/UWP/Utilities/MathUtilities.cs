/*
 * Limits a comparable value to [low, high] using CompareTo, testing low first: Clamp(15, 0, 10)
 * gives 10 and Clamp(-3, 0, 10) gives 0.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Utilities
{
    public static class MathUtilities
    {
        public static T Clamp<T>(T src, T low, T high) where T : IComparable
        {
            if (src.CompareTo(low) < 0)
            {
                return low;
            }
            return src.CompareTo(high) > 0 ? high : src;
        }
    }
}
