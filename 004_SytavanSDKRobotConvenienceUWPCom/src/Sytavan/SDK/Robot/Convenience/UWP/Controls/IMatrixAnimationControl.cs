/*
 * Saves matrix animations on a toy and reports progress through three events: one per animation,
 * one per frame, and one for the whole set.
 */
using System;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using System.Collections.Generic;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IMatrixAnimationControl
	{
		event EventHandler<AnimationSavedArgs> AnimationSavedHandler;
		event EventHandler<AnimationFrameSavedArgs> AnimationFrameSavedHandler;
		event EventHandler AnimationSetSavedHandler;

		void SaveMatrixAnimation(IEnumerable<Animation> animations);
	}
}
