/*
 * Event arguments that carry the byte index of a saved animation, set once in the constructor.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations
{
    public class AnimationSavedArgs : EventArgs
    {
        public byte AnimationIndex { get; private set; }

        public AnimationSavedArgs(byte animationIndex)
        {
            AnimationIndex = animationIndex;
        }
    }
}
