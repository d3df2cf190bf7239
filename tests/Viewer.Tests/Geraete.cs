/*
 * Creates, on first use, an 800×600 window with a windowed Direct3D device, a DirectInput keyboard
 * and a DirectSound device, stored in StartForm's static fields where the engine code reads them.
 * Tests read Fenster before anything else, so all of them share one window and one set of devices.
 * Taste raises the form's key-down or key-up event for a key, and Feld reads a private field by
 * reflection.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using Viewer;

namespace Viewer.Tests
{
    /// <summary>
    /// Macht die Geräte auf einem Fenster so, wie StartForm sie macht
    /// </summary>
    public class Geraete : Form
    {
        private static Geraete s_Fenster;

        public static Geraete Fenster
        {
            get
            {
                // Created only on the first access; later reads return the same window and keep
                // the devices.
                if (s_Fenster == null)
                {
                    s_Fenster = new Geraete();
                    s_Fenster.ClientSize = new System.Drawing.Size(800, 600);
                    PresentParameters presentParams = new PresentParameters();
                    presentParams.Windowed = true;
                    // A hardware device with software vertex processing, drawing into this form's
                    // 800×600 client area.
                    StartForm.device = new Microsoft.DirectX.Direct3D.Device(0, Microsoft.DirectX.Direct3D.DeviceType.Hardware, s_Fenster, CreateFlags.SoftwareVertexProcessing, presentParams);
                    StartForm.keyb = new Microsoft.DirectX.DirectInput.Device(SystemGuid.Keyboard);
                    // Non-exclusive and background access lets the keyboard be read even when the
                    // window has no focus.
                    StartForm.keyb.SetCooperativeLevel(s_Fenster, CooperativeLevelFlags.NonExclusive | CooperativeLevelFlags.Background);
                    StartForm.SoundDevice = new Microsoft.DirectX.DirectSound.Device();
                }
                return s_Fenster;
            }
        }

        /// <summary>
        /// Drückt eine Taste oder lässt sie los
        /// </summary>
        public void Taste(Keys Taste, bool Gedrueckt)
        {
            if (Gedrueckt) OnKeyDown(new KeyEventArgs(Taste));
            else OnKeyUp(new KeyEventArgs(Taste));
        }

        /// <summary>
        /// Liest ein privates Feld
        /// </summary>
        public static T Feld<T>(object Objekt, string Name)
        {
            // Only non-public instance fields are searched; for an unknown name GetField returns
            // null and the GetValue call then throws a NullReferenceException.
            return (T)Objekt.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Objekt);
        }
    }
}
