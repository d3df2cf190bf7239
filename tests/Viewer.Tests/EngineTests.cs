/*
 * Exercises the engine building blocks on the shared window and devices from Geraete: mesh
 * loading, the mesh, text and sound containers, music playback, object transforms, collisions and
 * the background. The constructor reads Geraete.Fenster, so the Direct3D and DirectSound devices
 * exist before any test builds a mesh or a sound. The container tests look entries up by name and
 * by index, and for an unknown name or an index past the end they expect the first entry back.
 * Model and sound paths are relative, while the background path is prefixed with
 * Variablen.s_AppPath.
 */
using System;
using System.Drawing;
using System.Threading;
using Microsoft.DirectX;
using Viewer.Engine.Graphics;
using Viewer.Engine.Hud;
using Viewer.Engine.Meshs;
using Viewer.Engine.Reading;
using Viewer.Engine.Sound;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>
    /// Die Bausteine der Engine: Container, Meshs, Musik, Objekte und Hintergrund
    /// </summary>
    public class EngineTests
    {
        public EngineTests()
        {
            // The first access creates the devices in StartForm's static fields; every test here
            // builds meshs or sounds on them.
            Assert.NotNull(Geraete.Fenster);
        }

        /// <summary>
        /// Objekt mit einem Radius für die Kollision
        /// </summary>
        private class Kugel : Objekte
        {
            /// <summary>
            /// Sets the inherited Radius from Groesse, so the collision tests can choose the size
            /// of each object.
            /// </summary>
            public Kugel(Vector3 Position, double Groesse) : base(Position, new Meshs("Data/Models/Ball.x"))
            {
                Radius = Groesse;
            }
        }

        [Fact]
        public void Mesh_ohne_Datei_meldet_einen_Fehler()
        {
            // The file is not there, so Reset must throw exactly Exception, since Assert.Throws
            // does not accept a subclass, and its message must contain "existiert nicht".
            Exception fehler = Assert.Throws<Exception>(() => new Meshs("Data/Models/Bande.x").Reset());
            Assert.Contains("existiert nicht", fehler.Message);
        }

        [Fact]
        public void Container_liefern_fuer_Unbekanntes_den_ersten_Eintrag()
        {
            MeshsContainer meshs = new MeshsContainer();
            meshs.MeshHinzufügen("Data/Models/Tor.x");
            meshs.MeshHinzufügen("Data/Models/Ball.x");
            // By name the matching entry comes back; index 2 with only two entries and the unknown
            // Bande.x both fall back to entry 0, but an empty name gives null.
            Assert.Same(meshs.MeshListe[1], meshs.MeshAbrufen("Data/Models/Ball.x"));
            Assert.Same(meshs.MeshListe[0], meshs.MeshAbrufen(2));
            Assert.Same(meshs.MeshListe[0], meshs.MeshAbrufen("Data/Models/Bande.x"));
            Assert.Null(meshs.MeshAbrufen(""));
            // Deleting Tor.x shifts the list, so Ball.x is now at index 0.
            meshs.MeshLöschen("Data/Models/Tor.x");
            Assert.Equal("Data/Models/Ball.x", meshs.MeshAbrufen(0).DateiName);

            TextContainer texte = new TextContainer();
            texte.TextHinzufügen(new HudText("Zeit", 0, 0, new Font("Tahoma", 10.0f), Color.White));
            texte.TextHinzufügen(new HudText("Heim", 0, 0, new Font("Tahoma", 10.0f), Color.Blue));
            // The unknown name Auswärts falls back to the first text, Zeit; after the white Zeit
            // is deleted by its color, Heim is first and answers for Zeit.
            Assert.Equal("Heim", texte.Abrufen("Heim").Name);
            Assert.Equal("Zeit", texte.Abrufen("Auswärts").Name);
            texte.TextLöschen(Color.White);
            Assert.Equal("Heim", texte.Abrufen("Zeit").Name);

            SoundsContainer sounds = new SoundsContainer();
            sounds.AddSound("Data/Sound/Fangesang.wav");
            // With one sound, index 3 and an unknown name fall back to entry 0, yet Play(1) is
            // expected to return false, so Play reports a missing index instead of using the
            // fallback.
            Assert.Same(sounds.MySounds[0], sounds.GetSound(3));
            Assert.Same(sounds.MySounds[0], sounds.GetSound("Data/Sound/Tor.wav"));
            Assert.False(sounds.Play(1));
            Assert.True(sounds.Play("Data/Sound/Fangesang.wav"));
            Assert.True(sounds.MySounds[0].IsPlaying);
            Assert.True(sounds.Stop(0));
            Assert.False(sounds.MySounds[0].IsPlaying);
            Sounds fangesang = sounds.MySounds[0];
            fangesang.Dispose();
            Assert.True(fangesang.Disposed);
        }

        [Fact]
        public void Musik_spielt_pausiert_und_beginnt_am_Ende_neu()
        {
            MusicContainer musik = new MusicContainer();
            musik.AddMusic("Data/Sound/Fangesang.wav");
            // Playing an unknown name returns false rather than playing the first track.
            Assert.False(musik.Play("Data/Sound/Tor.wav"));
            Assert.True(musik.Play(0));
            Assert.True(musik.MyMusics[0].IsPlaying);
            Assert.True(musik.Pause("Data/Sound/Fangesang.wav"));
            Assert.True(musik.MyMusics[0].IsPaused);
            Assert.False(musik.MyMusics[0].IsPlaying);

            // After a second Play and a wait of a little over three seconds, Update must leave the
            // track playing, which is the restart at its end that the test name describes.
            musik.Play(0);
            Thread.Sleep(3100);
            musik.MyMusics[0].Update();
            Assert.True(musik.MyMusics[0].IsPlaying);
            // Removing by index reports false for the missing index 1 and true for index 0.
            Assert.False(musik.RemoveMusic(1));
            Assert.True(musik.RemoveMusic(0));
        }

        [Fact]
        public void Objekt_wird_gedreht_skaliert_und_verschoben()
        {
            Objekte objekt = new Objekte(new Vector3(100, 0, 0), new Meshs("Data/Models/Ball.x"));
            objekt.zRot = (float)(Math.PI / 2);
            objekt.xScaling = objekt.yScaling = objekt.zScaling = 2;
            objekt.Update(Matrix.Translation(0, 0, 10));

            // der Punkt (1, 0, 0) des Meshs: gedreht (0, 1, 0), skaliert (0, 2, 0), verschoben (100, 2, 10)
            Matrix welt = objekt.GetObjektPosi();
            // In DirectX's row-vector form, row 1 is the image of the x axis and row 4 the
            // translation, so each sum is the image of (1, 0, 0); position (100, 0, 0) plus the
            // translation (0, 0, 10) give 100 and 10, and the 3 is the decimal precision.
            Assert.Equal(100, welt.M11 + welt.M41, 3);
            Assert.Equal(2, welt.M12 + welt.M42, 3);
            Assert.Equal(10, welt.M13 + welt.M43, 3);
        }

        [Fact]
        public void Kollisionen_nach_Radius_und_Abstand()
        {
            Kugel a = new Kugel(new Vector3(0, 0, 0), 10);
            // With radius 10 each, objects 15 apart collide and 25 apart do not, which fits
            // comparing the distance with the sum 20.
            Assert.True(a.Kollision(new Kugel(new Vector3(15, 0, 0), 10)));
            Assert.False(Objekte.Kollision(a, new Kugel(new Vector3(25, 0, 0), 10)));

            // Equal points collide; points differing only in Z do not collide in 3D but do in
            // Kollision2D, so Kollision2D is expected to ignore Z.
            Assert.True(Objekte.Kollision(new Vector3(1, 2, 3), new Vector3(1, 2, 3)));
            Assert.False(Objekte.Kollision(new Vector3(1, 2, 3), new Vector3(1, 2, 4)));
            Assert.True(Objekte.Kollision2D(new Vector3(1, 2, 3), new Vector3(1, 2, 4)));
        }

        [Fact]
        public void Hintergrund_fuellt_das_Fenster()
        {
            Background hintergrund = new Background(Variablen.s_AppPath + "Data/Textures/Grey.png");
            hintergrund.Reset(800, 600);
            hintergrund.ChangeTexture(Variablen.s_AppPath + "Data/Textures/Blue.png");
            hintergrund.Render();
            // After a Reset to 800×600, a texture change and a Render, the Z-buffer must be
            // enabled on the device again.
            Assert.True(StartForm.device.RenderState.ZBufferEnable);
        }
    }
}
