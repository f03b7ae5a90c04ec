namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the R2Q5Toy: that of IR2Toy.
    /// </summary>
    public interface IR2Q5Toy : IR2Toy
    {
    }
}
