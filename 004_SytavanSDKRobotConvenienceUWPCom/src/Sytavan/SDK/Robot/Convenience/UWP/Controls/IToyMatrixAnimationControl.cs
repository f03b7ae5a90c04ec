/*
 * Exposes an IMatrixAnimationControl for toys that support matrix animations.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IToyMatrixAnimationControl
	{
		IMatrixAnimationControl MatrixAnimationControl { get; }
	}
}
