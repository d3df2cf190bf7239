// Stand-in for Managed DirectX 1.1, namespace Microsoft.DirectX.AudioVideoPlayback: no sound
// is made; the audio plays for as long as its WAV file lasts, after the file's header.
using System;
using System.Diagnostics;
using Microsoft.DirectX.DirectSound;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Audio : IDisposable
    {
        private double d_Laenge;
        private bool b_Pausiert;
        private Stopwatch myUhr = new Stopwatch();

        public Audio(string fileName, bool autoRun)
        {
            int bytesProSekunde;
            d_Laenge = WavDatei.Laenge(fileName, out bytesProSekunde);
            if (autoRun)
            {
                Play();
            }
        }

        /// <summary>
        /// Length in seconds
        /// </summary>
        public double Duration
        {
            get { return d_Laenge; }
        }

        /// <summary>
        /// Position in seconds, at most the length
        /// </summary>
        public double CurrentPosition
        {
            get { return Math.Min(myUhr.Elapsed.TotalSeconds, d_Laenge); }
        }

        public bool Playing
        {
            get { return myUhr.IsRunning; }
        }

        public bool Paused
        {
            get { return b_Pausiert; }
        }

        public void Play()
        {
            myUhr.Start();
            b_Pausiert = false;
        }

        public void Pause()
        {
            myUhr.Stop();
            b_Pausiert = true;
        }

        /// <summary>
        /// Stops and goes back to the start
        /// </summary>
        public void Stop()
        {
            myUhr.Reset();
            b_Pausiert = false;
        }

        public void Dispose()
        {
        }
    }
}
