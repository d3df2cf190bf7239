// Stand-in for Managed DirectX 1.1, namespace Microsoft.DirectX.DirectInput: the keyboard
// follows the KeyDown and KeyUp events of the control it is bound to.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
    [Flags]
    public enum CooperativeLevelFlags { NonExclusive = 1, Background = 2 }

    /// <summary>
    /// The keys that are read, numbered as Windows Forms numbers them
    /// </summary>
    public enum Key
    {
        A = Keys.A, D = Keys.D, E = Keys.E, Q = Keys.Q, S = Keys.S, W = Keys.W,
        Tab = Keys.Tab, Escape = Keys.Escape, UpArrow = Keys.Up, DownArrow = Keys.Down
    }

    public static class SystemGuid
    {
        public static readonly Guid Keyboard = new Guid("6f1d2b61-d5a0-11cf-bfc7-444553540000");
    }

    public class KeyboardState
    {
        private HashSet<Key> myGedrueckt;

        internal KeyboardState(HashSet<Key> gedrueckt)
        {
            myGedrueckt = gedrueckt;
        }

        public bool this[Key key]
        {
            get { return myGedrueckt.Contains(key); }
        }
    }

    public class Device
    {
        private HashSet<Key> myGedrueckt = new HashSet<Key>();

        public Device(Guid deviceGuid)
        {
        }

        public void SetCooperativeLevel(Control parent, CooperativeLevelFlags flags)
        {
            parent.KeyDown += delegate(object sender, KeyEventArgs e) { myGedrueckt.Add((Key)e.KeyCode); };
            parent.KeyUp += delegate(object sender, KeyEventArgs e) { myGedrueckt.Remove((Key)e.KeyCode); };
        }

        public void Acquire()
        {
        }

        /// <summary>
        /// Snapshot of the keys held now
        /// </summary>
        public KeyboardState GetCurrentKeyboardState()
        {
            return new KeyboardState(new HashSet<Key>(myGedrueckt));
        }
    }
}
