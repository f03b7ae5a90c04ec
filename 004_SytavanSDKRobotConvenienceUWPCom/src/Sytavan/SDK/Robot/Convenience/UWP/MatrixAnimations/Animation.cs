/*
 * Holds one matrix animation: a speed byte, a transition flag, a color palette and the frames. The
 * constructor stores the sequences as given, without checking them.
 */
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations
{
    public sealed class Animation
    {
        public byte Speed { get; private set; }
        public bool Transition { get; private set; }
        public IEnumerable<Color> Palette { get; private set; }
        public IEnumerable<Frame> Frames { get; private set; }

        public Animation(byte speed, bool transition, IEnumerable<Color> palette, IEnumerable<Frame> frames)
        {
            Speed = speed;
            Transition = transition;
            Palette = palette;
            Frames = frames;
        }
    }
}
