/*
 * Draws a spinning ball mesh at the position held in the shared Variablen fields. The constructor
 * loads the ball model and wraps it in an Objekte with a fixed tilt and a scale of 0.25. Each
 * Render call copies the current position, advances the spin, rebuilds the object's matrix with
 * the scene-wide Z rotation from the keyboard, sets it as the device world transform and draws the
 * mesh.
 */
using Microsoft.DirectX;
using Viewer.Engine.Reading;
using Viewer.Engine.Meshs;

namespace Viewer.Engine.Dynamics{
    public class Ball{
        Objekte myBall;
        Meshs.Meshs myMesh;
        Matrix myMatrix = new Matrix();

        /// <summary>
        /// Constructor
        /// </summary>
        public Ball(){
            InitializeGraphics();
            myMatrix = Matrix.Translation(0.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Setup Ball Objects
        /// </summary>
        private void InitializeGraphics(){
            myMesh = new Viewer.Engine.Meshs.Meshs("Data/Models/Ball.x");
            myMesh.Reset();
            myBall = new Objekte(new Vector3(), myMesh);
            myBall.Position = new Vector3(Variablen.f_BallX, Variablen.f_BallY, Variablen.f_BallZ + 25);
            myBall.xRot = 1.5810f; myBall.zRot = 1.5810f; myBall.xScaling = myBall.yScaling = myBall.zScaling = 0.25f;
        }

        /// <summary>
        /// Renders the Ball
        /// </summary>
        public void Render(){
            myBall.Position = new Vector3(Variablen.f_BallX, Variablen.f_BallY, Variablen.f_BallZ);
            // The angles grow by a fixed step on each call, so the spin speed follows the frame
            // rate.
            myBall.xRot += 0.05f; myBall.zRot += 0.1f;                                               /* Rotations rechts hinten */
            // Objekte applies rotation, then scale, then translation, then this matrix last, so
            // ZRotate turns the ball about the scene origin together with the pitch.
            myBall.Update(myMatrix * Matrix.RotationZ(Input.Tastatur.ZRotate));
            // The world transform must be set before Render, because the mesh is drawn with
            // whatever world transform the device holds.
            SetupWorld(myBall.GetObjektPosi());
            myBall.Render();
        }

        /// <summary>
        /// Reset Ball
        /// </summary>
        public void Reset(){
            // Only the mesh is reset; position, spin angles and scale keep their values.
            myMesh.Reset();
        }

        /// <summary>
        /// Setup Transformations for Render Output
        /// </summary>
        /// <param name="CurrentTransformation">Transformation</param>
        private void SetupWorld(Matrix CurrentTransformation){
            StartForm.device.Transform.World = CurrentTransformation;
        }
    }
}
