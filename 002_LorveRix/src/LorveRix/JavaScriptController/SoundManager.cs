/*
 * Plays speech and bundled MP3 audio through one shared instance, which is created on first access
 * of Instance. Speak synthesizes text and plays it on a SoundPlayer. PlaySound and PlayRobotSound
 * build an app-package URI and pass it to Play, which runs it on a MediaPlayer. Only one
 * completion callback is kept for MediaPlayer playback: each Play call overwrites it, and the
 * MediaEnded and MediaFailed handlers invoke whichever was stored last.
 */
using System;
using System.IO;
using System.Media;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using Windows.Media.Playback;
using Windows.Storage.Streams;
using Sytavan.Edu.Helper;
using Windows.Media.SpeechSynthesis;
using Windows.Foundation;

namespace LorveRix.JavaScriptController
{
    public sealed class SoundManager : IDisposable
    {
        private static readonly Lazy<SoundManager> lazy =
            new Lazy<SoundManager>(() => new SoundManager());

        public static SoundManager Instance { get { return lazy.Value; } }

        private SoundPlayer _soundPlayer;
        private MediaPlayer _mediaPlayer;
        /// <summary>
        /// This holds the callback of the latest Play call. Once it is replaced, the old callback
        /// can no longer be reached from the event handlers.
        /// </summary>
        EventHandler _doneCallback;
        private bool disposed = false;
        private SoundManager()
        {
            _soundPlayer = new SoundPlayer();
            _mediaPlayer = new MediaPlayer();
            _mediaPlayer.MediaFailed += _mediaPlayer_MediaFailed;
            _mediaPlayer.MediaEnded += _mediaPlayer_MediaEnded;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// When called from Dispose, this unhooks the handlers and releases both players. When
        /// called from the finalizer, it only marks the instance disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (_mediaPlayer != null)
                    {
                        _mediaPlayer.MediaFailed -= _mediaPlayer_MediaFailed;
                        _mediaPlayer.MediaEnded -= _mediaPlayer_MediaEnded;
                        _mediaPlayer.Dispose();
                        _mediaPlayer = null;
                    }
                    if (_soundPlayer != null)
                    {
                        _soundPlayer.Dispose();
                        _soundPlayer = null;
                    }
                }
                disposed = true;
            }
        }
        ~SoundManager()
        {
            Dispose(false);
        }
        /// <summary>
        /// Callers cannot await this async void method, so the callback is their only completion
        /// signal. It runs in finally, after the speech ends or fails.
        /// </summary>
        public async void Speak(string textToSpeak, EventHandler doneCallback = null)
        {
            try
            {
                using (var ss = new SpeechSynthesizer())
                {
                    var stream = await ss.SynthesizeTextToStreamAsync(textToSpeak);
                    _soundPlayer.Stream = stream.AsStream();
                    // PlaySync blocks until the whole stream has played, so the synthesizer is
                    // disposed and the callback invoked only after that.
                    _soundPlayer.PlaySync();
                }
            }
            catch (AggregateException ex)
            {
                // Each inner exception is logged without sharing, and then one combined exception
                // carrying all the messages is logged and shared.
                var sb = new StringBuilder();
                foreach (var item in ex.InnerExceptions)
                {
                    sb.AppendLine(item.Message);
                    Logger.Instance.Error(item, "SoundManager Speak Error", false);
                }
                Logger.Instance.Error(new Exception(sb.ToString()), "SoundManager Speak AggregateException", true);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "SoundManager Speak Error", true);
            }
            finally
            {
                doneCallback?.Invoke(this, new EventArgs());
            }
        }

        public void PlaySound(string asset, EventHandler doneCallback = null)
        {
            Play(new Uri($"ms-appx:///Assets/Audio/{asset}.mp3"), doneCallback);
        }

        public void PlayRobotSound(string asset, EventHandler doneCallback = null)
        {
            Play(new Uri($"ms-appx:///Assets/Audio/Robot/{asset}.mp3"), doneCallback);
        }

        void Play(Uri asset, EventHandler doneCallback)
        {
            _doneCallback = doneCallback;

            try
            {
                // A sound that is still playing is paused before its source is replaced, and its
                // callback has already been overwritten above.
                if (_mediaPlayer.CurrentState == MediaPlayerState.Playing)
                {
                    _mediaPlayer.Pause();
                }

                _mediaPlayer.SetUriSource(asset);
                _mediaPlayer.Play();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, $"SoundManager Play Error asset: {asset}", true);
                // When this method throws, the callback is called directly, so the caller still
                // gets a completion signal.
                doneCallback?.Invoke(this, new EventArgs());
            }
        }

        public void StopSound()
        {
            try
            {
                _soundPlayer.Stop();
                // Neither call invokes a stored callback, so stopped playback gives the caller no
                // completion signal.
                _mediaPlayer.Pause();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "SoundManager StopSound Error", true);
            }
        }

        void _mediaPlayer_MediaEnded(MediaPlayer sender, object args)
        {
            _doneCallback?.Invoke(this, new EventArgs());
        }

        void _mediaPlayer_MediaFailed(MediaPlayer sender, MediaPlayerFailedEventArgs args)
        {
            // The callback runs before the failure is logged, and this log entry is not shared.
            _doneCallback?.Invoke(this, new EventArgs());
            Logger.Instance.Error($"SoundManager media play failed Message: {args.ErrorMessage} Error: {args.Error}", false);
        }
    }
}
