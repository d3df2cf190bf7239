/*
 * Wraps one DirectSound secondary buffer loaded from a file under the application path. Play
 * always starts from the beginning, and Stop rewinds. Dispose stops and releases the buffer and
 * sets it to null, so Play, Stop and IsPlaying must not be called afterwards.
 */
using System;
using Microsoft.DirectX.DirectSound;
using Viewer.Engine.Reading;

namespace Viewer.Engine.Sound{
    /// <summary>
    /// Type to hold Sounds
    /// </summary>
    public class Sounds : IDisposable
    {
        bool isDisposed = false;
        SecondaryBuffer MyBuffer;
        public string FileName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="AudioFileName">Filename to load</param>
        public Sounds(string AudioFileName)
        {
            FileName = AudioFileName;
            BufferDescription MyBufferDescription = new BufferDescription();
            // Volume, pan and frequency control are enabled on the buffer.
            MyBufferDescription.Flags = BufferDescriptionFlags.ControlVolume | BufferDescriptionFlags.ControlPan | BufferDescriptionFlags.ControlFrequency;
            // StartForm.SoundDevice must already exist, because the buffer is created on it.
            MyBuffer = new SecondaryBuffer(Variablen.s_AppPath + AudioFileName, MyBufferDescription, StartForm.SoundDevice);
        }

        /// <summary>
        /// Dispose sounds
        /// </summary>
        public virtual void Dispose()
        {
            MyBuffer.Stop();
            MyBuffer.Dispose();
            MyBuffer = null;
            isDisposed = true;
        }

        /// <summary>
        /// Play the Sound
        /// </summary>
        public void Play()
        {
            // A sound that is still playing is stopped and rewound first, so Play restarts it from
            // the start instead of going on from where it is.
            if (IsPlaying)
            {
                Stop();
            }
            // Default play flags do not loop, so the sound plays once and then stops.
            MyBuffer.Play(0, new BufferPlayFlags());
        }

        /// <summary>
        /// Stop the Sound
        /// </summary>
        public void Stop()
        {
            MyBuffer.Stop();
            // Rewinding here makes the next Play begin at position 0.
            MyBuffer.SetCurrentPosition(0);
        }

        // getters
        public bool Disposed
        {
            get { return isDisposed; }
        }
        public bool IsPlaying
        {
            get { return MyBuffer.Status.Playing; }
        }
    }
}
