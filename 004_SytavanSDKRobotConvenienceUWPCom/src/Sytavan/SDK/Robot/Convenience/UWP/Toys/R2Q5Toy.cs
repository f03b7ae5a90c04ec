/*
 * Marks a toy as R2-Q5 by overriding ToyType; everything else, construction included, is inherited
 * unchanged from R2Toy.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// R2-Q5 toy: the commands of R2Toy.
    /// </summary>
    internal sealed class R2Q5Toy : R2Toy, IR2Q5Toy
    {
        public override ToyTypes ToyType => ToyTypes.R2Q5;

        public R2Q5Toy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
        }
    }
}
