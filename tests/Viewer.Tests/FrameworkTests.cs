/*
 * Drives the framework classes against the same shared window and devices: scene and HUD
 * rendering, the rotating stadium with its chant, the Reader's timed match log, database lookups
 * and camera control by keys. xUnit makes a new instance for each test, so the constructor resets
 * the static read interval and rotation that other tests change. SpielZuEnde waits until the
 * reader reaches the last time, 299, or ten seconds have passed. Key input goes through
 * Geraete.Fenster's key events, and each ReadKeyboard call stands for one frame.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX;
using Viewer.Engine;
using Viewer.Engine.Camera;
using Viewer.Engine.Hud;
using Viewer.Engine.Input;
using Viewer.Engine.Reading;
using Viewer.Engine.Sound;
using Viewer.Engine.World;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>
    /// Szene, Hud, Spielverlauf, Datenbank und Tasten, durch die Klassen, wie Framework sie verbindet
    /// </summary>
    public class FrameworkTests
    {
        public FrameworkTests()
        {
            Assert.NotNull(Geraete.Fenster);
            // Statics shared by all tests; without this reset, one test's Q, E or A presses would
            // change the next test's starting values.
            Reader.i_Readinterval = 1;
            Tastatur.ZRotate = 0;
        }

        /// <summary>
        /// Wartet, bis alle Zeilen des Spielverlaufs gelesen sind
        /// </summary>
        private static void SpielZuEnde()
        {
            // Polls every 10 ms; the ten-second limit stops a log that never reaches 299 from
            // hanging the test.
            Stopwatch uhr = Stopwatch.StartNew();
            while (Variablen.i_Zeit != 299 && uhr.ElapsedMilliseconds < 10000) Thread.Sleep(10);
            Thread.Sleep(500);
        }

        [Fact]
        public void Framework_rendert_Szene_und_Hud()
        {
            Framework myFramework = new Framework(800, 600);
            // Waiting for the end right after construction means the framework itself is expected
            // to start the reading.
            SpielZuEnde();
            myFramework.Render();

            Matrix sicht = StartForm.device.Transform.View;
            // Only the Y and Z translation of the view are compared, against a camera at (0,
            // -8000, 4000).
            Matrix erwartet = Matrix.LookAtLH(new Vector3(0, -8000, 4000), Kamera.CamTarget, Kamera.CamUpVector);
            Assert.Equal(erwartet.M42, sicht.M42, 3);
            Assert.Equal(erwartet.M43, sicht.M43, 3);
            Stats stats = Geraete.Feld<Stats>(myFramework, "stats");
            // Time 299 seconds is shown as 04:59; the score 2:1 matches the goals that the reader
            // test expects at the end.
            Assert.Equal("Time: 04:59", stats.my_Main.TextListe[0].s_Text);
            Assert.Equal("Score: Home 2:1 Away", stats.my_Main.TextListe[1].s_Text);
            Assert.Equal("Blau-Weiss Nord vs. Rot-Gold Sued", stats.my_Main.TextListe[7].s_Text);
        }

        [Fact]
        public void Stadion_dreht_sich_und_der_Fangesang_beginnt_neu()
        {
            Stadion myStadion = new Stadion();
            Tastatur.ZRotate = 0.5f;
            myStadion.Render();

            // zuletzt gerendert: Flutlicht Eck4 bei (3150, 2220), um ZRotate gedreht
            Matrix welt = StartForm.device.Transform.World;
            // Floodlight (3150, 2220) turned by 0.5 rad about Z: x = 3150·0.8776 − 2220·0.4794 ≈
            // 1700.1 and y = 3150·0.4794 + 2220·0.8776 ≈ 3458.4, with one decimal of precision.
            Assert.Equal(3150 * Math.Cos(0.5) - 2220 * Math.Sin(0.5), welt.M41, 1);
            Assert.Equal(3150 * Math.Sin(0.5) + 2220 * Math.Cos(0.5), welt.M42, 1);

            // Render starts the chant; once it is stopped, the next Render must start it again.
            Sounds fangesang = Geraete.Feld<SoundsContainer>(myStadion, "mySounds").MySounds[0];
            Assert.True(fangesang.IsPlaying);
            fangesang.Stop();
            myStadion.Render();
            Assert.True(fangesang.IsPlaying);
        }

        [Fact]
        public void Reader_liest_Teams_Aufstellungen_und_Spielverlauf_nach_Zeit()
        {
            // Teams and formations are expected at once, while times, goals and positions arrive
            // over the reading.
            new Reader();
            Assert.Equal("Blau-Weiss Nord", Variablen.s_HeimMannschaft);
            Assert.Equal("Rot-Gold Sued", Variablen.s_AuswMannschaft);
            Assert.Equal("4-4-2", Variablen.s_AufstellungHeim);
            Assert.Equal("3-5-2", Variablen.s_AufstellungAusw);

            SpielZuEnde();
            // At the end of the log 299 splits into minute "04" and second "59".
            Assert.Equal(299, Variablen.i_Zeit);
            Assert.Equal("04", Variablen.s_ZeitMin);
            Assert.Equal("59", Variablen.s_ZeitSek);
            Assert.Equal(2, Variablen.i_HTore);
            Assert.Equal(1, Variablen.i_ATore);
            Assert.Equal(800, Variablen.f_BallX);
            Assert.Equal(300, Variablen.f_BallY);
            Assert.Equal(-2880, Variablen.f_AKeeperX);
            Assert.Equal(60, Variablen.f_AKeeperY);
        }

        [Fact]
        public void Datenbank_liest_Team_und_Aufstellung_nach_ID()
        {
            Datenbank myDatenbank = new Datenbank();
            // Both reads are expected to fill the away team and its formation for ID 3.
            myDatenbank.ReadAuswTeam(3);
            myDatenbank.ReadAuswAufstellung(3);
            Assert.Equal("SV Gruenau", Variablen.s_AuswMannschaft);
            Assert.Equal("5-3-2", Variablen.s_AufstellungAusw);
        }

        [Fact]
        public void Tastatur_dreht_und_bewegt_die_Kamera_in_ihren_Grenzen()
        {
            Tastatur myTastatur = new Tastatur(new Stats());
            Kamera.CamPosition = new Vector3(0, -9980, 7480);
            // Two frames of A give 0.05, so each frame turns by 0.025; one frame of D turns back
            // to 0.025.
            Taste(myTastatur, Keys.A, 2);
            Assert.Equal(0.05f, Tastatur.ZRotate, 4);
            Taste(myTastatur, Keys.D, 1);
            Assert.Equal(0.025f, Tastatur.ZRotate, 4);

            // From Y -9980 and Z 7480, two frames of S and two of Up move Y by -25 and Z by +25
            // per frame.
            Taste(myTastatur, Keys.S, 2);
            Taste(myTastatur, Keys.Up, 2);
            Assert.Equal(-10030, Kamera.CamPosition.Y);
            Assert.Equal(7530, Kamera.CamPosition.Z);

            Kamera.CamPosition = new Vector3(0, -20, 320);
            // From Y -20 and Z 320, two frames of W move Y to 30 and two of Down move Z to 270.
            Taste(myTastatur, Keys.W, 2);
            Taste(myTastatur, Keys.Down, 2);
            Assert.Equal(30, Kamera.CamPosition.Y);
            Assert.Equal(270, Kamera.CamPosition.Z);
        }

        [Fact]
        public void Tastatur_haelt_das_Leseintervall_ab_1_und_Tab_sperrt_die_Tasten()
        {
            Tastatur myTastatur = new Tastatur(new Stats());
            Reader.i_Readinterval = 1;
            // Two frames of Q raise 1 to 3; three frames of E would reach 0 but leave 1, so the
            // interval stays at least 1.
            Taste(myTastatur, Keys.Q, 2);
            Assert.Equal(3, Reader.i_Readinterval);
            Taste(myTastatur, Keys.E, 3);
            Assert.Equal(1, Reader.i_Readinterval);

            // Tab länger als ein Bild gehalten sperrt nur einmal
            Geraete.Fenster.Taste(Keys.Tab, true);
            Taste(myTastatur, Keys.A, 2);
            Geraete.Fenster.Taste(Keys.Tab, false);
            Taste(myTastatur, Keys.A, 1);
            // The first press has locked the keys, so the later A frame does not turn.
            Assert.Equal(0, Tastatur.ZRotate);

            // The second Tab press is read in the same frame as A, unlocks the keys, and that
            // frame already turns by 0.025.
            Geraete.Fenster.Taste(Keys.Tab, true);
            Taste(myTastatur, Keys.A, 1);
            Geraete.Fenster.Taste(Keys.Tab, false);
            Assert.Equal(0.025f, Tastatur.ZRotate, 4);
        }

        /// <summary>
        /// Hält eine Taste für einige Bilder
        /// </summary>
        private static void Taste(Tastatur myTastatur, Keys Taste, int Bilder)
        {
            // Key down and key up go through the window's events, with one ReadKeyboard call per
            // frame in between.
            Geraete.Fenster.Taste(Taste, true);
            for (int i = 0; i < Bilder; i++) myTastatur.ReadKeyboard();
            Geraete.Fenster.Taste(Taste, false);
        }
    }
}
