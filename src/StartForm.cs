/*
 * Hosts the Direct3D output in a fixed-size window and drives the program from its constructor.
 * The constructor creates the static Direct3D, keyboard and sound devices, writes a registry
 * value, launches an updater process and builds the Framework. It then stays in Run's loop of
 * rendering and message pumping. Each frame clears the buffers, lets Framework draw between
 * BeginScene and EndScene, and presents; a lost device skips frames until it can be reset, and
 * closing the form ends the process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.Win32;
using Viewer.Engine;
using System.Diagnostics;
using Microsoft.DirectX.DirectInput;


namespace Viewer
{
    public class StartForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These fields are static so engine classes can reach the devices without a form
        /// reference; they stay null until the constructor initializes them.
        /// </summary>
        public static Microsoft.DirectX.DirectInput.Device keyb = null;
        public static Microsoft.DirectX.Direct3D.Device device = null;

        private Framework myFramework;

        public static Microsoft.DirectX.DirectSound.Device SoundDevice;

        /// <summary>
        /// Because Run is called at the end, the constructor does not return while the form exists.
        /// If Direct3D creation fails, it returns early without input, sound, Framework or the
        /// render loop.
        /// </summary>
        public StartForm()
        {
            //
            // Required for Windows Form designer support
            //
            InitializeComponent();

            // Set our control to Opaque
            SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);

            if (!InitializeGraphics())
            {
                MessageBox.Show("Error while initializing Direct3D!");
                return;
            }
            else
            {
                // If the registry write or the process start fails, only a message is shown, and
                // startup continues either way.
                try
                {
                    using (RegistryKey MySoftware = Registry.LocalMachine.OpenSubKey("SOFTWARE", true))
                    using (RegistryKey MySyraTor = MySoftware.CreateSubKey("SyraTor"))
                    using (RegistryKey MyRegistry = MySyraTor.CreateSubKey("Demotool"))
                    {
                        MyRegistry.SetValue("Version", "1.0.0.4");
                    }

                    Process.Start("Updater.exe");
                }
                catch
                {
                    MessageBox.Show("There was  a error while registering the version or starting the Updater.exe!", "Error!");
                }

                InitializeInput();
                InitializeSound();

                // Built after all devices exist, so anything created during its construction can
                // already use them.
                myFramework = new Framework(this.Width, this.Height);

                Show();
                Run();
            }
        }


        protected virtual void DeleteDeviceObjects(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        protected virtual void EnvironmentResizing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "StartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Viewer Beta 1.1";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// initialize the graphic engine
        /// </summary>
        public bool InitializeGraphics() // init DirectX
        {
            try
            {
                PresentParameters presentParams = new PresentParameters();
                presentParams.Windowed = true;
                presentParams.SwapEffect = SwapEffect.Discard;
                presentParams.AutoDepthStencilFormat = DepthFormat.D16;
                presentParams.EnableAutoDepthStencil = true;

                device = new Microsoft.DirectX.Direct3D.Device(0, Microsoft.DirectX.Direct3D.DeviceType.Hardware, this, CreateFlags.SoftwareVertexProcessing, presentParams);
                // With lighting off, vertices are drawn with their own colours and are not shaded
                // by lights. These two states are set again in RestoreDeviceObjects because a
                // device reset drops them.
                device.RenderState.Lighting = false;
                device.RenderState.FillMode = FillMode.Solid;

                // device-events
                device.DeviceLost += new EventHandler(this.InvalidateDeviceObjects);
                // DeviceReset is the hook that restores the render states after Render calls
                // device.Reset.
                device.DeviceReset += new EventHandler(this.RestoreDeviceObjects);
                device.Disposing += new EventHandler(this.DeleteDeviceObjects);
                device.DeviceResizing += new CancelEventHandler(this.EnvironmentResizing);
                return true;
            }
            catch (DirectXException)
            {
                return false;
            }
        }

        private void InitializeInput()
        {
            keyb = new Microsoft.DirectX.DirectInput.Device(SystemGuid.Keyboard);
            // The keyboard is shared non-exclusively and can be read even when the window lacks
            // focus.
            keyb.SetCooperativeLevel(this, CooperativeLevelFlags.NonExclusive | CooperativeLevelFlags.Background);
        }

        private void InitializeSound()
        {
            SoundDevice = new Microsoft.DirectX.DirectSound.Device();
            SoundDevice.SetCooperativeLevel(this, Microsoft.DirectX.DirectSound.CooperativeLevel.Normal);
        }

        protected virtual void InvalidateDeviceObjects(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// beim beenden der form,soll auch alles andere gleich kaputtgehen
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Ends the whole process at once instead of closing only the form, which also stops
            // the Run loop still executing inside the constructor.
            Environment.Exit(Environment.ExitCode);
        }
        /// <summary>
        /// rendert den aktuellen bildinhalt
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            Render();
        }

        /// <summary>
        /// rendert bilder
        /// </summary>
        protected virtual void Render()
        {
            if (device != null)
            {
                try
                {
                    // Throws DeviceLostException or DeviceNotResetException when the device cannot
                    // draw, sending this frame to one of the catch blocks below before anything is
                    // drawn.
                    device.TestCooperativeLevel();

                    // mache alles dunkel
                    device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.Black, 1.0f, 0);

                    device.BeginScene();

                    myFramework.Render();

                    device.EndScene();
                    device.Present();
                }
                catch (DeviceLostException)
                {
                    // device verloren: kein bild, bis es sich zurücksetzen lässt
                }
                catch (DeviceNotResetException)
                {
                    // Reset reuses the current presentation parameters. On success, the
                    // DeviceReset event calls RestoreDeviceObjects, and the next frame renders
                    // normally.
                    device.Reset(device.PresentationParameters);
                }
            }
        }

        /// <summary>
        /// holt die device-queues wieder zurück ins device
        /// </summary>
        protected virtual void RestoreDeviceObjects(object sender, EventArgs e)
        {
            // das device bleibt dasselbe, nur seine render-states sind nach dem zurücksetzen verloren
            device.RenderState.Lighting = false;
            device.RenderState.FillMode = FillMode.Solid;
        }



        /// <summary>
        /// rendert bis es beendet wird
        /// </summary>
        public void Run()
        {
            // Created turns false once the window handle is gone. DoEvents processes pending
            // window messages between frames, so painting, input and closing are all handled
            // inside this loop.
            while (Created)
            {
                Render();
                Application.DoEvents();
            }
        }
    }
}
