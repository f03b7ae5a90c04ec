namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the R2D2Toy: that of IR2Toy.
    /// </summary>
    public interface IR2D2Toy : IR2Toy
    {
    }
}
