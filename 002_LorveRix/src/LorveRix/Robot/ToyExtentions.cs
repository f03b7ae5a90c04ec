/*
 * Wraps an SDK IToy in the matching SytavanEduToy subclass, chosen by which toy interface the
 * object implements.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace LorveRix.Robot
{
    public static class ToyExtentions
    {
        /// <summary>
        /// Builds a new wrapper on each call, passing the original sdkToy to its constructor.
        /// </summary>
        public static SytavanEduToy FromSdkToy(this IToy sdkToy)
        {
            // Checks run top to bottom and the first match wins, so a toy implementing several of
            // these interfaces gets the earliest one's wrapper.
            if (sdkToy is ISytavanBoltToy)
            {
                return new SytavanEduBolt(sdkToy);
            }

            if (sdkToy is ISytavanBoltPlusToy)
            {
                return new SytavanEduBoltPlus(sdkToy);
            }

            if (sdkToy is ISytavanRvrToy)
            {
                return new SytavanEduRvr(sdkToy);
            }

            if (sdkToy is ISytavanMiniToy)
            {
                return new SytavanEduMini(sdkToy);
            }

            if (sdkToy is IBb8Toy)
            {
                return new SytavanEduBB8(sdkToy);
            }

            if (sdkToy is IBb9EToy)
            {
                return new SytavanEduBB9E(sdkToy);
            }

            if (sdkToy is IOllieToy)
            {
                return new SytavanEduOllie(sdkToy);
            }

            if (sdkToy is IR2D2Toy)
            {
                return new SytavanEduR2D2(sdkToy);
            }

            if (sdkToy is IR2Q5Toy)
            {
                return new SytavanEduR2Q5(sdkToy);
            }

            if (sdkToy is ISprkPlusToy)
            {
                return new SytavanEduSprkPlus(sdkToy);
            }

            // Anything matching none of the tests above, including null, becomes a SytavanEduSprk.
            return new SytavanEduSprk(sdkToy);
        }
    }
}
