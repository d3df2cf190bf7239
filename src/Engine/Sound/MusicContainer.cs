/*
 * Keeps a list of Music tracks, addressed either by position in the list or by the file name given
 * to AddMusic. Index-based calls check the range and return false instead of throwing. Name-based
 * calls act on the first track whose name matches exactly and return false when none matches.
 * Removal disposes a track before dropping it from the list.
 */
using System.Collections.Generic;

namespace Viewer.Engine.Sound
{
    public class MusicContainer
    {
        /// <summary>
        /// Indexes follow insertion order and shift down when a track is removed, e.g. after
        /// RemoveMusic(0) the former index 1 becomes 0.
        /// </summary>
        public List<Music> MyMusics = new List<Music>();
        /// <summary>
        /// Loads the file at once; duplicate names are allowed, but name lookups then reach only
        /// the first of them.
        /// </summary>
        public void AddMusic(string Filename)
        {
            this.MyMusics.Add(new Music(Filename));
        }

        public bool Pause(int index)
        {
            if (index < this.MyMusics.Count && (index >= 0))
            {
                this.MyMusics[index].Pause();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// String == compares exactly and case-sensitively, so the name must match what AddMusic
        /// received.
        /// </summary>
        public bool Pause(string FileName)
        {
            for (int i = 0; i < this.MyMusics.Count; i++)
            {
                if (this.MyMusics[i].Dateiname == FileName)
                {
                    this.MyMusics[i].Pause();
                    return true;
                }
            }
            return false;
        }

        public bool Play(int index)
        {
            if (index < this.MyMusics.Count && (index >= 0))
            {
                this.MyMusics[index].Play();
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Play(string FileName)
        {
            for (int i = 0; i < this.MyMusics.Count; i++)
            {
                if (this.MyMusics[i].Dateiname == FileName)
                {
                    this.MyMusics[i].Play();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each track is disposed before the list is cleared, which releases its audio object.
        /// </summary>
        public void RemoveAllMusic()
        {
            for (int i = 0; i < this.MyMusics.Count; i++)
            {
                this.MyMusics[i].Dispose();
            }
            this.MyMusics.Clear();
        }

        /// <summary>
        /// Disposes the track before RemoveAt, while it is still reachable by index.
        /// </summary>
        public bool RemoveMusic(int index)
        {
            if (index < this.MyMusics.Count && (index >= 0))
            {
                this.MyMusics[index].Dispose();
                this.MyMusics.RemoveAt(index);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Stop(int index)
        {
            if (index < this.MyMusics.Count && (index >= 0))
            {
                this.MyMusics[index].Stop();
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Stop(string FileName)
        {
            for (int i = 0; i < this.MyMusics.Count; i++)
            {
                if (this.MyMusics[i].Dateiname == FileName)
                {
                    this.MyMusics[i].Stop();
                    return true;
                }
            }
            return false;
        }
    }
}
