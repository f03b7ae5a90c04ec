/*
 * Event arguments that carry the index of a saved animation frame, set once in the constructor.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations
{
    public class AnimationFrameSavedArgs : EventArgs
    {
        public int FrameIndex { get; private set; }

        public AnimationFrameSavedArgs(int frameIndex)
        {
            FrameIndex = frameIndex;
        }
    }
}
