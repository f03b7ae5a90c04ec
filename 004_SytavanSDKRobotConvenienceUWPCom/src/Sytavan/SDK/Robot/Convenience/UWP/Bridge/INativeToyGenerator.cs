using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    /// <summary>
    /// Interface for Native Toy Generator - allows mocking/unit testing for toy API
    /// </summary>
    internal interface INativeToyGenerator
    {
        /// <summary>
        /// Returns the id of the created native toy. That id is used as nativeObjectId in later
        /// commands.
        /// </summary>
        Task<int> CreateNativeToyAsync();

        /// <summary>
        /// The id must be one returned by CreateNativeToyAsync.
        /// </summary>
        Task DestroyNativeToyAsync(int nativeToyId);
    }
}
