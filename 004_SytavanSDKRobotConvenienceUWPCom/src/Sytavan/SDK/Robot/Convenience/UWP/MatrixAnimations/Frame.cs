namespace Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations
{
    /// <summary>
    /// One 8x8 light-matrix frame of pixel bytes.
    /// </summary>
    public sealed class Frame
    {

        public byte[,] Pixels { get; private set; }
        public Frame(byte[,] pixels)
        {
            // An array of any other shape is replaced by a blank 8x8 array, so Pixels is never a
            // wrong-sized matrix.
            if (!Validate(pixels))
            {
                Pixels = new byte[8, 8];
            }
            else
            {
                Pixels = pixels;
            }
        }

        /// <summary>
        /// Returns true only when every dimension of the array has length 8.
        /// </summary>
        private bool Validate(byte[,] array)
        {
            //The matrix should always be 8x8.  Verify that the dimensions of the array 
            //are correct for all dimensions.
            for (var index = 0; index < array.Rank; index++)
            {
                if (array.GetLength(index) != 8)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
