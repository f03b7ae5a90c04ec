using System;
using System.Collections.Generic;
using System.Linq;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v2
{
	/// <summary>
	/// Saves matrix animations on a toy with a compressed frame player: every frame of every
	/// animation as a 64-bit frame (four bit planes of the 4-bit palette index of each pixel, pixel
	/// x,y at bit y*8+x), then each animation with its palette and frame indexes. The events follow
	/// the toy's save responses, which come in the order the saves were sent.
	/// </summary>
	internal sealed class MatrixAnimationControl : IMatrixAnimationControl
	{
		private readonly IToy _toy;
		private int _framesSaved;
		private int _animationsSaved;
		private int _animationCount;

		public event EventHandler<AnimationSavedArgs> AnimationSavedHandler;
		public event EventHandler<AnimationFrameSavedArgs> AnimationFrameSavedHandler;
		public event EventHandler AnimationSetSavedHandler;

		public MatrixAnimationControl(IToy toy)
		{
			_toy = toy;
			if (_toy is ISaveCompressedFramePlayer64BitFrameResponse frameResponse)
				frameResponse.SaveCompressedFramePlayer64BitFrameResponseHandler += (s, e) => AnimationFrameSavedHandler?.Invoke(this, new AnimationFrameSavedArgs(_framesSaved++));
			if (_toy is ISaveCompressedFramePlayerAnimationResponse animationResponse)
				animationResponse.SaveCompressedFramePlayerAnimationResponseHandler += OnAnimationSaved;
		}

		public void SaveMatrixAnimation(IEnumerable<Animation> animations)
		{
			var frameCommand = _toy as ISaveCompressedFramePlayer64BitFrameCommand;
			var animationCommand = _toy as ISaveCompressedFramePlayerAnimationCommand;
			if (frameCommand == null || animationCommand == null)
				return;

			var list = animations.ToList();
			_framesSaved = 0;
			_animationsSaved = 0;
			_animationCount = list.Count;
			ushort frameIndex = 0;
			for (byte animationIndex = 0; animationIndex < list.Count; animationIndex++)
			{
				var animation = list[animationIndex];
				var frameIndexes = new List<ushort>();
				foreach (var frame in animation.Frames)
				{
					var planes = new ulong[4];
					for (int y = 0; y < 8; y++)
						for (int x = 0; x < 8; x++)
							for (int bit = 0; bit < 4; bit++)
								if ((frame.Pixels[y, x] & (1 << bit)) != 0)
									planes[bit] |= 1UL << (y * 8 + x);
					frameCommand.SaveCompressedFramePlayer64BitFrame(frameIndex, planes[0], planes[1], planes[2], planes[3]);
					frameIndexes.Add(frameIndex++);
				}
				var palette = animation.Palette.SelectMany(c => new[] { c.Red, c.Green, c.Blue }).ToArray();
				animationCommand.SaveCompressedFramePlayerAnimation(animationIndex, animation.Speed, animation.Transition, (byte)(palette.Length / 3), palette, (ushort)frameIndexes.Count, frameIndexes.ToArray());
			}
		}

		private void OnAnimationSaved(object sender, SaveCompressedFramePlayerAnimationResponseEventArgs e)
		{
			AnimationSavedHandler?.Invoke(this, new AnimationSavedArgs(e.AnimationIndex));
			if (++_animationsSaved == _animationCount)
				AnimationSetSavedHandler?.Invoke(this, EventArgs.Empty);
		}
	}
}
