/*
 * Builds the Direct3D projection and view matrices and pushes them onto StartForm's shared device.
 * Camera position, target and up vector are static, so every Kamera instance reads and writes the
 * same three vectors, while window size and clip distances belong to each instance.
 * CameraPosition, LookAt and ChangeDistanz only store values. The device sees those values after
 * Update, Reset or a constructor runs, and SetFenster refreshes only the projection.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Viewer.Engine.Camera
{
    public class Kamera
    {
        /// <summary>
        /// Far and near clip planes; Reset restores these same defaults.
        /// </summary>
        private float f_MaxDistance = 1000f;
        private float f_MinDistance = 0.1f;
        private int i_FensterBreite = 800;
        private int i_FensterHöhe = 600;
        /// <summary>
        /// Static, so a constructor or setter call on any one instance moves the camera for all
        /// instances.
        /// </summary>
        public static Vector3 CamPosition = new Vector3();
        public static Vector3 CamTarget = new Vector3();
        public static Vector3 CamUpVector = new Vector3(0f, 1f, 1000f);

        /// <summary>
        /// Uses the static position, target and up vector as they currently stand, so it keeps
        /// whatever an earlier instance or call left there.
        /// </summary>
        public Kamera(float MinDistanz, float MaxDistanz)
        {
            this.i_FensterBreite = FensterBreite;
            this.i_FensterHöhe = FensterHöhe;
            this.f_MinDistance = MinDistanz;
            this.f_MaxDistance = MaxDistanz;
            // The field of view is PI/4 (45 degrees) and the aspect ratio is width over height as
            // a float, e.g. the default 800 by 600 gives about 1.333. A height of zero makes the
            // float division give infinity or NaN instead of throwing.
            StartForm.device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 4), ((float)FensterBreite / FensterHöhe), this.f_MinDistance, this.f_MaxDistance);
            // The left-handed view matches the left-handed projection above.
            StartForm.device.Transform.View = Matrix.LookAtLH(CamPosition, CamTarget, CamUpVector);
        }

        /// <summary>
        /// Overwrites the static position for all instances but keeps the current static target.
        /// </summary>
        public Kamera(Vector3 KameraPosition, float MinDistanz, float MaxDistanz)
        {
            
            CamPosition = KameraPosition;
            this.i_FensterBreite = FensterBreite;
            this.i_FensterHöhe = FensterHöhe;
            this.f_MinDistance = MinDistanz;
            this.f_MaxDistance = MaxDistanz;
            StartForm.device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 4), ((float)FensterBreite / FensterHöhe), this.f_MinDistance, this.f_MaxDistance);
            StartForm.device.Transform.View = Matrix.LookAtLH(CamPosition, CamTarget, CamUpVector);
        }

        public Kamera(Vector3 KameraPosition, Vector3 KameraZiel, float MinDistanz, float MaxDistanz)
        {
            
            CamPosition = KameraPosition;
            CamTarget = KameraZiel;
            this.i_FensterBreite = FensterBreite;
            this.i_FensterHöhe = FensterHöhe;
            this.f_MinDistance = MinDistanz;
            this.f_MaxDistance = MaxDistanz;
            StartForm.device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 4), ((float)FensterBreite / FensterHöhe), this.f_MinDistance, this.f_MaxDistance);
            StartForm.device.Transform.View = Matrix.LookAtLH(CamPosition, CamTarget, CamUpVector);
        }

        /// <summary>
        /// Stores the new position only; call Update to apply it to the device.
        /// </summary>
        public void CameraPosition(float X, float Y, float Z)
        {
            CamPosition = new Vector3(X, Y, Z);
        }

        /// <summary>
        /// The new clip distances reach the projection only on the next Update or SetFenster.
        /// </summary>
        public void ChangeDistanz(float MinDistanz, float MaxDistanz)
        {
            this.f_MinDistance = MinDistanz;
            this.f_MaxDistance = MaxDistanz;
        }

        public void LookAt(float X, float Y, float Z)
        {
            CamTarget = new Vector3(X, Y, Z);
        }

        /// <summary>
        /// Restores the origin as position and target, the default up vector and the clip range 0.1
        /// to 1000, then rebuilds both matrices; the window size is left unchanged.
        /// </summary>
        public void Reset()
        {
            CamPosition = new Vector3();
            CamTarget = new Vector3();
            CamUpVector = new Vector3(0f, 1f, 1000f);
            this.f_MinDistance = 0.1f;
            this.f_MaxDistance = 1000f;
            StartForm.device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 4), ((float)FensterBreite / FensterHöhe), this.f_MinDistance, this.f_MaxDistance);
            StartForm.device.Transform.View = Matrix.LookAtLH(CamPosition, CamTarget, CamUpVector);
        }

        /// <summary>
        /// Rebuilds only the projection, because the view does not depend on window size.
        /// </summary>
        public void SetFenster(int Breite, int Höhe)
        {
            this.FensterBreite = Breite;
            this.FensterHöhe = Höhe;
            StartForm.device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 4), ((float)FensterBreite / FensterHöhe), this.f_MinDistance, this.f_MaxDistance);
        }

        /// <summary>
        /// Pushes the stored values to the device; needed after any of the plain setters.
        /// </summary>
        public void Update()
        {
            StartForm.device.Transform.Projection = Matrix.PerspectiveFovLH((float)(Math.PI / 4), ((float)FensterBreite / FensterHöhe), this.f_MinDistance, this.f_MaxDistance);
            StartForm.device.Transform.View = Matrix.LookAtLH(CamPosition, CamTarget, CamUpVector);
        }

        /// <summary>
        /// Plain accessors; like the setters above, changing them does not affect the device until
        /// Update.
        /// </summary>
        public int FensterBreite
        {
            get
            {
                return this.i_FensterBreite;
            }
            set
            {
                this.i_FensterBreite = value;
            }
        }

        public int FensterHöhe
        {
            get
            {
                return this.i_FensterHöhe;
            }
            set
            {
                this.i_FensterHöhe = value;
            }
        }      

        public float MaxDistance
        {
            get
            {
                return this.f_MaxDistance;
            }
            set
            {
               this.f_MaxDistance = value;
            }
        }

        public float MinDistance
        {
            get
            {
                return this.f_MinDistance;
            }
            set
            {
                this.f_MinDistance = value;
            }
        }
    }
}
