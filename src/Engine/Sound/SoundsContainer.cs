/*
 * Holds a list of Sounds objects looked up by list position or by their FileName, with the same
 * play, stop and remove pattern as MusicContainer. The two lookup methods behave differently: an
 * unknown index or name does not fail but falls back to the first sound in the list.
 */
using System.Collections.Generic;

namespace Viewer.Engine.Sound
{
    public class SoundsContainer
    {  
        public List<Sounds> MySounds = new List<Sounds>();
        public void AddSound(string FileName)
        {
            this.MySounds.Add(new Sounds(FileName));
        }

        /// <summary>
        /// Out-of-range input returns element 0, e.g. with three sounds both 5 and -1 yield the
        /// first. With an empty list the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public Sounds GetSound(int index)
        {
            if (index < this.MySounds.Count && (index >= 0))
            {
                return this.MySounds[index];
            }
            else
            {
                return this.MySounds[0];
            }
        }

        /// <summary>
        /// Returns the first sound whose FileName matches, otherwise the first sound, and null only
        /// when the list is empty. A miss therefore looks the same as a match on the first entry.
        /// </summary>
        public Sounds GetSound(string FileName)
        {
            if (this.MySounds.Count > 0)
            {
                for (int i = 0; i < this.MySounds.Count; i++)
                {
                    if (this.MySounds[i].FileName == FileName)
                    {
                        return this.MySounds[i];
                    }
                }
                return this.MySounds[0];
            }
            return null;
        }

        /// <summary>
        /// Returns false for an out-of-range index instead of throwing.
        /// </summary>
        public bool Play(int index)
        {
            if (index < this.MySounds.Count && (index >= 0))
            {
                this.MySounds[index].Play();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only the first matching entry plays, even if the same name was added twice.
        /// </summary>
        public bool Play(string FileName)
        {
            for (int i = 0; i < this.MySounds.Count; i++)
            {
                if (this.MySounds[i].FileName == FileName)
                {
                    this.MySounds[i].Play();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Disposes every entry and then empties the list, so index 0 is no longer valid
        /// afterwards.
        /// </summary>
        public void RemoveAllSounds()
        {
            for (int i = 0; i < this.MySounds.Count; i++)
            {
                this.MySounds[i].Dispose();
            }
            this.MySounds.Clear();
        }

        /// <summary>
        /// After a removal, later entries move down one index.
        /// </summary>
        public bool RemoveSound(int index)
        {
            if (index < this.MySounds.Count && (index >= 0))
            {
                this.MySounds[index].Dispose();
                this.MySounds.RemoveAt(index);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Stop(int index)
        {
            if (index < this.MySounds.Count && (index >= 0))
            {
                this.MySounds[index].Stop();
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Stop(string FileName)
        {
            for (int i = 0; i < this.MySounds.Count; i++)
            {
                if (this.MySounds[i].FileName == FileName)
                {
                    this.MySounds[i].Stop();
                    return true;
                }
            }
            return false;
        }
    }
}
