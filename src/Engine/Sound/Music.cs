/*
 * Wraps one DirectX AudioVideoPlayback track loaded from a path relative to the application
 * directory. Looping is up to the caller: Update, called repeatedly, restarts the track once its
 * position reaches the end. After Dispose the inner audio object is null, so calls to the other
 * members would fail on that null reference.
 */
using System;
using Microsoft.DirectX.AudioVideoPlayback;
using Viewer.Engine.Reading;

namespace Viewer.Engine.Sound
{
    public class Music : IDisposable
    {
        /// <summary>
        /// Holds the name as passed in, without the application path; MusicContainer matches
        /// against this value.
        /// </summary>
        public string Dateiname;

        private bool b_Disposed;
        private Audio MyAudio;
        
        
        public Music(string Filename)
        {
            // The false argument loads the file without starting playback.
            this.MyAudio = new Audio(Variablen.s_AppPath + Filename, false);
            Dateiname = Filename;
        }

        public virtual void Dispose()
        {
            MyAudio.Stop();
            MyAudio.Dispose();
            MyAudio = null;
            b_Disposed = true;
            
        }


        public void Pause()
        {
            MyAudio.Pause();
        }

        public void Play()
        {
            MyAudio.Play();
        }

        public void Stop()
        {
            MyAudio.Stop();
        }

        public void Update()
        {
            // Stop followed by Play restarts the finished track, e.g. a 120-second track restarts
            // once CurrentPosition reaches 120.
            if (MyAudio.CurrentPosition >= MyAudio.Duration)
            {
                MyAudio.Stop();
                MyAudio.Play();
            }
        }

        public bool Disposed
        {
            get
            {
                return b_Disposed;
            }
        }

        public bool IsPaused
        {
            get
            {
                return MyAudio.Paused;
            }
        }

        public bool IsPlaying
        {
            get
            {
                // Reading this property has a side effect: a track at its end is stopped, so
                // Playing then reports false.
                if (MyAudio.CurrentPosition >= MyAudio.Duration)
                {
                    MyAudio.Stop();
                }
                return MyAudio.Playing;
            }
        }
    }
}
