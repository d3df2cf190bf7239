/*
 * Polls the DirectInput keyboard once per frame and turns the held keys into changes of shared
 * static state. Tab toggles a lock. While the lock is off, Q and E change Reader.i_Readinterval, A
 * and D change the scene rotation that Ball and Stadion read, and W, S and the arrow keys move the
 * static camera position within bounds. Escape ends the process.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using Viewer.Engine.Hud;
using Viewer.Engine.Camera;
using Viewer.Engine.Reading;

namespace Viewer.Engine.Input{
    /// <summary>
    /// Keyboard input Class
    /// </summary>
    public class Tastatur
    {
        /// <summary>
        /// Static, so Ball.Render and Stadion.Render read it directly as the RotationZ angle in
        /// radians; holding A or D changes it by 0.025 each frame.
        /// </summary>
        public static float ZRotate = 0.0f;
        private Stats stats;
        private bool b_CamFix = false;
        private bool b_TabGedrueckt = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="HudStats">Hud Stats Object</param>
        public Tastatur(Stats HudStats)
        {
            stats = HudStats;
            // The device must be acquired before GetCurrentKeyboardState can return data.
            StartForm.keyb.Acquire();
        }

        /// <summary>
        /// Read input events and process them
        /// </summary>
        public void ReadKeyboard()
        {
            KeyboardState key = StartForm.keyb.GetCurrentKeyboardState();

            // Edge detection: the lock flips only on a poll where Tab is down and was up on the
            // previous poll, so holding Tab for many frames flips it once.
            if (key[Key.Tab] && !b_TabGedrueckt){        //nur beim Drücken umschalten, nicht je Bild
                if (b_CamFix) b_CamFix = false;
                else b_CamFix = true;
            }
            // Stored after the check so that the next poll compares against this frame.
            b_TabGedrueckt = key[Key.Tab];

            // While the lock is on, every key below is ignored, including Escape.
            if (!b_CamFix){
                if (key[Key.Q])                      //Tasteneinlesen für Refreshrate
                {
                    Reader.i_Readinterval++;
                }
                if (key[Key.E])
                {
                    // Keeps the interval at 1 or more; pressing E at 1 does nothing.
                    if (Reader.i_Readinterval > 1)
                        Reader.i_Readinterval--;
                }

                if (key[Key.A])
                {
                    ZRotate += 0.025f;
                }
                if (key[Key.D])
                {
                    ZRotate -= 0.025f;
                }

                // Each bound is checked before the 50-unit step, so Y stays between -10000 and 0
                // only while it is a multiple of 50; it starts at -8000, so 160 frames of W bring
                // it to exactly 0.
                if (key[Key.W] && Kamera.CamPosition.Y < 0)
                {
                    Kamera.CamPosition.Y += 50;
                }
                if (key[Key.S] && Kamera.CamPosition.Y > -10000)
                {
                    Kamera.CamPosition.Y -= 50;
                }
                // Z is bounded the same way between 300 and 7500; the start values 4000 and 5000
                // are multiples of 50, so the bounds are met exactly.
                if (key[Key.UpArrow] && Kamera.CamPosition.Z < 7500)
                {
                    Kamera.CamPosition.Z += 50;
                }
                if (key[Key.DownArrow] && Kamera.CamPosition.Z > 300)
                {
                    Kamera.CamPosition.Z -= 50;
                }
                if (key[Key.Escape])
                {
                    // Ends the process at once with the current exit code, without running any
                    // further frame or Reset code.
                    Environment.Exit(Environment.ExitCode);
                }
        }

        }
    }
}
