/*
 * Chooses which concrete toy class to build from the part of a toy's name up to its first hyphen.
 * ToyBox calls CreateToy after it has created the native object, passing that object's id and the
 * discovery string on to the new toy.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    internal static class ToyFactory
    {
        /// <summary>
        /// Keys are the name up to and including its first '-', upper-cased.
        /// </summary>
        internal static readonly Dictionary<string, ToyTypes> ToyTypesByPrefix = new Dictionary<string, ToyTypes>
        {
            { "BB-", ToyTypes.Bb8 },
            { "2B-", ToyTypes.Ollie },
            { "SK-", ToyTypes.SprkPlus },
            { "D2-", ToyTypes.R2D2 },
            { "SYTAVAN-", ToyTypes.Sytavan },
            { "GB-", ToyTypes.Bb9E },
            { "SM-", ToyTypes.SytavanMini },
            { "Q5-", ToyTypes.R2Q5 },
            { "SB-", ToyTypes.SytavanBolt },
            { "SD-", ToyTypes.Garvovia },
            { "RV-", ToyTypes.SytavanRvr },
            { "HG-", ToyTypes.SytavanHugo },
            { "BP-", ToyTypes.SytavanBoltPlus }
        };

        /// <summary>
        /// Returns null for any name whose prefix is not in ToyTypesByPrefix, and the caller treats
        /// a null toy as a failed creation.
        /// </summary>
        internal static IToy CreateToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string toyName, string discoveryString)
        {
            // A null name throws before the lookup. Upper-casing makes "bb-8" resolve the same as
            // "BB-8", and "Sytavan-1234" the same as "SYTAVAN-".
            string prefix = toyName.Substring(0, toyName.IndexOf('-') + 1).ToUpper();

            // A name with no '-' gives IndexOf -1, so the length is 0 and the prefix is empty.
            // Example: "BB8" yields "", which is not a key, so null is returned.
            if (!ToyTypesByPrefix.ContainsKey(prefix))
                return null;

            IToy toy = null;

            // Get the toy type based of the prefix.
            switch(ToyTypesByPrefix[prefix])
            {
                // Each of the thirteen prefix keys maps to a type that has its own case here.
                // Example: "SB-1A2B" yields "SB-", which builds a SytavanBoltToy.
                case ToyTypes.Bb8:
                    toy = new Bb8Toy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.Ollie:
                    toy = new OllieToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.SprkPlus:
                    toy = new SprkPlusToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.R2D2:
                    toy = new R2D2Toy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.Sytavan:
                    toy = new SytavanToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.Bb9E:
                    toy = new Bb9EToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.SytavanMini:
                    toy = new SytavanMiniToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.R2Q5:
                    toy = new R2Q5Toy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.SytavanBolt:
                    toy = new SytavanBoltToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.Garvovia:
                    toy = new GarvoviaToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.SytavanRvr:
                    toy = new SytavanRvrToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.SytavanHugo:
                    toy = new SytavanHugoToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                case ToyTypes.SytavanBoltPlus:
                    toy = new SytavanBoltPlusToy(nativeBridgeAdapter, nativeToy, discoveryString);
                    break;
                // Only a type added to the map without a matching case would reach this branch,
                // and it leaves toy null.
                default:
                    break;
            }

            return toy;
        }
    }
}
