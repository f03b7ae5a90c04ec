/*
 * Marks a toy as R2-D2 by overriding ToyType; everything else, construction included, is inherited
 * unchanged from R2Toy.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// R2-D2 toy: the commands of R2Toy.
    /// </summary>
    internal sealed class R2D2Toy : R2Toy, IR2D2Toy
    {
        public override ToyTypes ToyType => ToyTypes.R2D2;

        public R2D2Toy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString)
        {
        }
    }
}
