// Stand-in for Managed DirectX 1.1, namespace Microsoft.DirectX.DirectSound: no sound is made;
// a buffer plays for as long as its WAV file lasts, after the file's header.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal }
    [Flags]
    public enum BufferDescriptionFlags { ControlVolume = 1, ControlPan = 2, ControlFrequency = 4 }
    public enum BufferPlayFlags { }

    public class Device
    {
        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
        }
    }

    public class BufferDescription
    {
        public BufferDescriptionFlags Flags;
    }

    public struct BufferStatus
    {
        public bool Playing;
    }

    public class SecondaryBuffer : IDisposable
    {
        private int i_BytesProSekunde;
        private double d_Laenge;
        private double d_Versatz;
        private Stopwatch myUhr = new Stopwatch();

        /// <summary>
        /// desc and parent are ignored and only the header is read, while DirectSound loads the
        /// file's samples into the buffer.
        /// </summary>
        public SecondaryBuffer(string fileName, BufferDescription desc, Device parent)
        {
            d_Laenge = WavDatei.Laenge(fileName, out i_BytesProSekunde);
        }

        private double Position
        {
            get { return d_Versatz + myUhr.Elapsed.TotalSeconds; }
        }

        /// <summary>
        /// Plays on from the current position, from the start once the end was reached
        /// </summary>
        public void Play(int priority, BufferPlayFlags flags)
        {
            if (Position >= d_Laenge)
            {
                SetCurrentPosition(0);
            }
            myUhr.Start();
        }

        public void Stop()
        {
            myUhr.Stop();
        }

        public void SetCurrentPosition(int newPosition)
        {
            d_Versatz = (double)newPosition / i_BytesProSekunde;
            myUhr.Reset();
        }

        public BufferStatus Status
        {
            get { return new BufferStatus { Playing = myUhr.IsRunning && Position < d_Laenge }; }
        }

        /// <summary>
        /// Releases the buffer: later calls fail
        /// </summary>
        public void Dispose()
        {
            myUhr = null;
        }
    }

    /// <summary>
    /// Reads the length of a WAV file from its header
    /// </summary>
    internal static class WavDatei
    {
        public static double Laenge(string datei, out int bytesProSekunde)
        {
            byte[] daten = File.ReadAllBytes(datei);
            bytesProSekunde = 0;
            for (int i = 12; i + 8 <= daten.Length; i += 8 + BitConverter.ToInt32(daten, i + 4))
            {
                string kennung = Encoding.ASCII.GetString(daten, i, 4);
                if (kennung == "fmt ")
                {
                    bytesProSekunde = BitConverter.ToInt32(daten, i + 16);
                }
                if (kennung == "data")
                {
                    return (double)BitConverter.ToInt32(daten, i + 4) / bytesProSekunde;
                }
            }
            throw new InvalidDataException(datei + " has no WAV data");
        }
    }
}
