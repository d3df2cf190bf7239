/*
 * Builds and draws the twenty-two player figures of the scene. The constructor loads two models,
 * creates one object per figure at the starting coordinates held in the shared Variablen fields,
 * and resets them. After that, each Render call copies the current coordinates from those same
 * static fields into the objects, rotates them by the keyboard's ZRotate value, and sets the
 * device world matrix for each one before drawing it. Objects are addressed only by list index, so
 * CreateObjekte and Render must keep the same slot order: 0 is the home keeper, 1 to 10 the home
 * players, 11 the away keeper and 12 to 21 the away players.
 */
using System.Collections.Generic;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Viewer.Engine.Meshs;

namespace Viewer.Engine.Dynamics
{
    public class Players
    {
        /// <summary>
        /// Holds the two player models. InitializeGraphics adds the home model first and the away
        /// model second, and CreateObjekte asks for index 0 for home figures and index 1 for away
        /// figures.
        /// </summary>
        private MeshsContainer myMeshs = new MeshsContainer();
        /// <summary>
        /// Has one entry per figure, 22 in total once CreateObjekte has run; Render indexes slots 0
        /// to 21 directly, so it relies on all 22 having been added.
        /// </summary>
        private List<Objekte> myObjekte = new List<Objekte>();
        
        /// <summary>
        /// Base matrix that Render multiplies with the per-frame Z rotation; the constructor sets
        /// it to a zero translation, which is the identity, so the product passed to Update equals
        /// the rotation alone.
        /// </summary>
        Matrix myMatrix = new Matrix();
        

        public Players()
        {
            // The models have to be loaded before CreateObjekte, because it fetches them from
            // myMeshs while building each object.
            InitializeGraphics();
            CreateObjekte();
            // A translation by zero is the identity matrix, and it replaces the value given by the
            // field initializer.
            myMatrix = Matrix.Translation(0.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Adds the 22 figures in fixed slot order, each at its starting X and Y from Variablen
        /// with Z 0. Home and away figures get the same X rotation and a scale of 0.35 on all three
        /// axes, but opposite Z rotation (1.581 versus -1.581), so the two teams are turned in
        /// opposite directions. Inserting a new figure here shifts every later index that Render
        /// uses.
        /// </summary>
        private void CreateObjekte()
        {
            //#########################################################
            //# HEIM #
            //#########################################################

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HKeeperX
                , Viewer.Engine.Reading.Variablen.f_HKeeperY, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[0].xRot = 1.581f;
            myObjekte[0].zRot = 1.581f;
            myObjekte[0].xScaling = myObjekte[0].yScaling = myObjekte[0].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler1X
               , Viewer.Engine.Reading.Variablen.f_HSpieler1Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[1].xRot = 1.581f;
            myObjekte[1].zRot = 1.581f;
            myObjekte[1].xScaling = myObjekte[1].yScaling = myObjekte[1].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler2X
               , Viewer.Engine.Reading.Variablen.f_HSpieler2Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[2].xRot = 1.581f;
            myObjekte[2].zRot = 1.581f;
            myObjekte[2].xScaling = myObjekte[2].yScaling = myObjekte[2].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler3X
               , Viewer.Engine.Reading.Variablen.f_HSpieler3Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[3].xRot = 1.581f;
            myObjekte[3].zRot = 1.581f;
            myObjekte[3].xScaling = myObjekte[3].yScaling = myObjekte[3].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler4X
               , Viewer.Engine.Reading.Variablen.f_HSpieler4Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[4].xRot = 1.581f;
            myObjekte[4].zRot = 1.581f;
            myObjekte[4].xScaling = myObjekte[4].yScaling = myObjekte[4].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler5X
               , Viewer.Engine.Reading.Variablen.f_HSpieler5Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[5].xRot = 1.581f;
            myObjekte[5].zRot = 1.581f;
            myObjekte[5].xScaling = myObjekte[5].yScaling = myObjekte[5].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler6X
               , Viewer.Engine.Reading.Variablen.f_HSpieler6Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[6].xRot = 1.581f;
            myObjekte[6].zRot = 1.581f;
            myObjekte[6].xScaling = myObjekte[6].yScaling = myObjekte[6].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler7X
               , Viewer.Engine.Reading.Variablen.f_HSpieler7Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[7].xRot = 1.581f;
            myObjekte[7].zRot = 1.581f;
            myObjekte[7].xScaling = myObjekte[7].yScaling = myObjekte[7].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler8X
               , Viewer.Engine.Reading.Variablen.f_HSpieler8Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[8].xRot = 1.581f;
            myObjekte[8].zRot = 1.581f;
            myObjekte[8].xScaling = myObjekte[8].yScaling = myObjekte[8].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler9X
               , Viewer.Engine.Reading.Variablen.f_HSpieler9Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[9].xRot = 1.581f;
            myObjekte[9].zRot = 1.581f;
            myObjekte[9].xScaling = myObjekte[9].yScaling = myObjekte[9].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler10X
               , Viewer.Engine.Reading.Variablen.f_HSpieler10Y, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[10].xRot = 1.581f;
            myObjekte[10].zRot = 1.581f;
            myObjekte[10].xScaling = myObjekte[10].yScaling = myObjekte[10].zScaling = 0.35f;

            //#########################################################
            //# AUSWÄRTS #
            //#########################################################

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_AKeeperX
               , Viewer.Engine.Reading.Variablen.f_AKeeperY, 0), myMeshs.MeshAbrufen(1)));
            // Away figures differ from home ones only in the model index and the negative Z
            // rotation.
            myObjekte[11].xRot = 1.581f;
            myObjekte[11].zRot = -1.581f;
            myObjekte[11].xScaling = myObjekte[11].yScaling = myObjekte[11].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler1X
               , Viewer.Engine.Reading.Variablen.f_ASpieler1Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[12].xRot = 1.581f;
            myObjekte[12].zRot = -1.581f;
            myObjekte[12].xScaling = myObjekte[12].yScaling = myObjekte[12].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler2X
               , Viewer.Engine.Reading.Variablen.f_ASpieler2Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[13].xRot = 1.581f;
            myObjekte[13].zRot = -1.581f;
            myObjekte[13].xScaling = myObjekte[13].yScaling = myObjekte[13].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler3X
               , Viewer.Engine.Reading.Variablen.f_ASpieler3Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[14].xRot = 1.581f;
            myObjekte[14].zRot = -1.581f;
            myObjekte[14].xScaling = myObjekte[14].yScaling = myObjekte[14].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler4X
               , Viewer.Engine.Reading.Variablen.f_ASpieler4Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[15].xRot = 1.581f;
            myObjekte[15].zRot = -1.581f;
            myObjekte[15].xScaling = myObjekte[15].yScaling = myObjekte[15].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler5X
               , Viewer.Engine.Reading.Variablen.f_ASpieler5Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[16].xRot = 1.581f;
            myObjekte[16].zRot = -1.581f;
            myObjekte[16].xScaling = myObjekte[16].yScaling = myObjekte[16].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler6X
               , Viewer.Engine.Reading.Variablen.f_ASpieler6Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[17].xRot = 1.581f;
            myObjekte[17].zRot = -1.581f;
            myObjekte[17].xScaling = myObjekte[17].yScaling = myObjekte[17].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler7X
               , Viewer.Engine.Reading.Variablen.f_ASpieler7Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[18].xRot = 1.581f;
            myObjekte[18].zRot = -1.581f;
            myObjekte[18].xScaling = myObjekte[18].yScaling = myObjekte[18].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler8X
               , Viewer.Engine.Reading.Variablen.f_ASpieler8Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[19].xRot = 1.581f;
            myObjekte[19].zRot = -1.581f;
            myObjekte[19].xScaling = myObjekte[19].yScaling = myObjekte[19].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler9X
               , Viewer.Engine.Reading.Variablen.f_ASpieler9Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[20].xRot = 1.581f;
            myObjekte[20].zRot = -1.581f;
            myObjekte[20].xScaling = myObjekte[20].yScaling = myObjekte[20].zScaling = 0.35f;

            myObjekte.Add(new Objekte(new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler10X
               , Viewer.Engine.Reading.Variablen.f_ASpieler10Y, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[21].xRot = 1.581f;
            myObjekte[21].zRot = -1.581f;
            myObjekte[21].xScaling = myObjekte[21].yScaling = myObjekte[21].zScaling = 0.35f;
            
            // Each object is reset once, after its position, rotation and scale have all been
            // assigned; the public Reset below repeats the same loop later on demand.
            for (int i = 0; i < myObjekte.Count; i++)
            {
                myObjekte[i].Reset();
            }
        }

        /// <summary>
        /// CreateObjekte requests index 0 for home figures and 1 for away figures, so these two
        /// calls must stay in this order.
        /// </summary>
        private void InitializeGraphics()
        {
            myMeshs.MeshHinzufügen(@"Data/Models/HeimPlayer.x");
            myMeshs.MeshHinzufügen(@"Data/Models/AuswPlayer.x");
        }

        /// <summary>
        /// Per frame, the world matrix is first set to the zero translation, then every figure's
        /// position is refreshed from the shared static coordinates, and then each figure is
        /// updated and drawn in turn.
        /// </summary>
        public void Render()
        {
            SetupWorld(Matrix.Translation(0.0f, 0.0f, 0.0f));

            // Positions are re-read from Variablen every frame, so any code that changes those
            // static fields moves the figures on the next Render. The Z value here is 100 rather
            // than the 0 used at creation, so from the first frame on the figures use Z 100.
            myObjekte[0].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HKeeperX
               , Viewer.Engine.Reading.Variablen.f_HKeeperY, 100);
            myObjekte[1].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler1X
               , Viewer.Engine.Reading.Variablen.f_HSpieler1Y, 100);
            myObjekte[2].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler2X
               , Viewer.Engine.Reading.Variablen.f_HSpieler2Y, 100);
            myObjekte[3].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler3X
               , Viewer.Engine.Reading.Variablen.f_HSpieler3Y, 100);
            myObjekte[4].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler4X
               , Viewer.Engine.Reading.Variablen.f_HSpieler4Y, 100);
            myObjekte[5].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler5X
               , Viewer.Engine.Reading.Variablen.f_HSpieler5Y, 100);
            myObjekte[6].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler6X
               , Viewer.Engine.Reading.Variablen.f_HSpieler6Y, 100);
            myObjekte[7].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler7X
               , Viewer.Engine.Reading.Variablen.f_HSpieler7Y, 100);
            myObjekte[8].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler8X
               , Viewer.Engine.Reading.Variablen.f_HSpieler8Y, 100);
            myObjekte[9].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler9X
               , Viewer.Engine.Reading.Variablen.f_HSpieler9Y, 100);
            myObjekte[10].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_HSpieler10X
               , Viewer.Engine.Reading.Variablen.f_HSpieler10Y, 100);

            // The away slots 11 to 21 follow the home block. Each field pair must go to the slot
            // that CreateObjekte built with the away model, or a figure would show the wrong
            // team's model.
            myObjekte[11].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_AKeeperX
               , Viewer.Engine.Reading.Variablen.f_AKeeperY, 100);
            myObjekte[12].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler1X
               , Viewer.Engine.Reading.Variablen.f_ASpieler1Y, 100);
            myObjekte[13].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler2X
               , Viewer.Engine.Reading.Variablen.f_ASpieler2Y, 100);
            myObjekte[14].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler3X
               , Viewer.Engine.Reading.Variablen.f_ASpieler3Y, 100);
            myObjekte[15].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler4X
               , Viewer.Engine.Reading.Variablen.f_ASpieler4Y, 100);
            myObjekte[16].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler5X
               , Viewer.Engine.Reading.Variablen.f_ASpieler5Y, 100);
            myObjekte[17].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler6X
               , Viewer.Engine.Reading.Variablen.f_ASpieler6Y, 100);
            myObjekte[18].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler7X
               , Viewer.Engine.Reading.Variablen.f_ASpieler7Y, 100);
            myObjekte[19].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler8X
               , Viewer.Engine.Reading.Variablen.f_ASpieler8Y, 100);
            myObjekte[20].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler9X
               , Viewer.Engine.Reading.Variablen.f_ASpieler9Y, 100);
            myObjekte[21].Position = new Vector3(Viewer.Engine.Reading.Variablen.f_ASpieler10X
               , Viewer.Engine.Reading.Variablen.f_ASpieler10Y, 100);         

            for (int i = 0; i < myObjekte.Count; i++)
            {
                // The matrix handed to Update is myMatrix times a rotation about Z by
                // Tastatur.ZRotate. With myMatrix the identity this is just that rotation, and it
                // is recomputed each frame, so keyboard changes take effect on the next frame.
                myObjekte[i].Update(myMatrix * Matrix.RotationZ(Viewer.Engine.Input.Tastatur.ZRotate));
                // The device's world transform is set from this object's matrix before its Render
                // call, so its drawing uses this figure's placement and not the previous figure's.
                SetupWorld(myObjekte[i].GetObjektPosi());
                myObjekte[i].Render();
            }
        }

        /// <summary>
        /// Resets all existing objects without recreating them; their positions are still refreshed
        /// from Variablen on the next Render.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < myObjekte.Count; i++)
            {
                myObjekte[i].Reset();
            }
           
        }

        /// <summary>
        /// Writes straight to the shared static Direct3D device, so StartForm.device must exist
        /// before any Players method that calls this runs, including the constructor's caller.
        /// </summary>
        private void SetupWorld(Matrix CurrentTransformation)
        {
            StartForm.device.Transform.World = CurrentTransformation;
        }
    }
}
