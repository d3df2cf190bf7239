/*
 * Owns the per-frame parts of the viewer and calls them in a fixed order. The constructor builds
 * the camera with near and far planes of 0.01 and 100000, then the stadium, the HUD stats, a
 * keyboard reader that shares those stats, and the data reader. Reset stores the new window size,
 * builds a new camera and resets the stadium.
 */
using Microsoft.DirectX;
using Viewer.Engine.World;
using Viewer.Engine.Camera;
using Viewer.Engine.Hud;
using Viewer.Engine.Input;
using Viewer.Engine.Reading;

namespace Viewer.Engine{
    public class Framework
    {
        Kamera camera;
        Stadion stadion;
        Stats stats;
        Tastatur tastatur;
        Reader myReader;
        Variablen myvars = new Variablen();
        public int WinX;
        public int WinY;

        public Framework(int Breite, int Höhe)
        {
            WinX = Breite;
            WinY = Höhe;
            camera = new Kamera(new Vector3(0, -8000, 4000), 0.01f, 100000.0f);
            camera.SetFenster(WinX, WinY);
            stadion = new Stadion();
            stats = new Stats();
            tastatur = new Tastatur(stats);
            myReader = new Reader();
        }

        public void Render()
        {
            stadion.Render();
            stats.RenderMain();
            camera.Update();      
            // Keys are read after the stadium is drawn, so rotation and camera changes show up on
            // the next frame.
            tastatur.ReadKeyboard();
        }

        public void Reset(int Breite, int Höhe)
        {
            WinX = Breite;
            WinY = Höhe;
            // Unlike the constructor, this starts the camera at Z 5000 instead of 4000.
            camera = new Kamera(new Vector3(0, -8000, 5000), 0.01f, 100000.0f);
            camera.SetFenster(WinX, WinY);
            stadion.Reset();
        }
    }
}
