using System;
using Viewer.Engine.Meshs;
using Microsoft.DirectX;

namespace Viewer.Engine.Meshs{
    /// <summary>
    /// A placed instance of a mesh with its own rotation, scale and position. Several instances can
    /// share one Meshs.
    /// </summary>
    public class Objekte{
        public static MeshsContainer myMeshContainer;
        public Matrix ObjektWelt = new Matrix();
        public Vector3 Position;
        protected double Radius;
        Meshs myMesh = null;
        public string MeshName = "";
        public float xRot, yRot, zRot;
        public float xScaling, yScaling, zScaling;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="meshPosition">Position of the Mesh</param>
        /// <param name="newMesh">Dateiname of the Mesh</param>
        public Objekte(Vector3 meshPosition, Meshs newMesh){
            Position = meshPosition;
            myMesh = newMesh;
            // newMesh must not be null. MeshName keeps the file name so callers such as Stadion
            // can pick objects by model.
            MeshName = myMesh.DateiName;
            zRot = yRot = xRot = 0;
            xScaling = yScaling = zScaling = 1;
        }

        /// <summary>
        /// Returns the Object System
        /// </summary>
        /// <returns>Object System translated by Position, Rotation and Scaling</returns>
        public Matrix GetObjektPosi()
        {
            // Reflects the current fields only after Update has run.
            return ObjektWelt;
        }

        /// <summary>
        /// Collision detection for itself
        /// </summary>
        /// <param name="meinObjekt">Objekt to test of collision</param>
        /// <returns></returns>
        public bool Kollision(Objekte meinObjekt){
            double p = Vector3.Length(Vector3.Subtract(Position, meinObjekt.Position));
            double r = Radius + meinObjekt.Radius;

            // A strict comparison: spheres that just touch do not collide.
            return p < r;
        }

        /// <summary>
        /// Collision dectection between two objects
        /// </summary>
        /// <param name="meinObjekt1">First objekt</param>
        /// <param name="meinObjekt2">Second objekt</param>
        /// <returns>true or false</returns>
        public static bool Kollision(Objekte meinObjekt1, Objekte meinObjekt2)
        {
            double p = Vector3.Length(Vector3.Subtract(meinObjekt1.Position, meinObjekt2.Position));
            double r = meinObjekt1.Radius + meinObjekt2.Radius;

            return p < r;
        }

        /// <summary>
        /// Collisiondetection between two Vector3's in three Dimensions
        /// </summary>
        /// <param name="Position1">Vector3 One</param>
        /// <param name="Position2">Vector3 Two</param>
        /// <returns>true or false</returns>
        public static bool Kollision(Vector3 Position1, Vector3 Position2)
        {
            // Tolerance of 0.0001 units, so this is true only when the points coincide up to
            // rounding.
            double Radius = 0.0001;
            double Distance;

            Distance = Vector3.Length(Vector3.Subtract(Position1, Position2));
            if (Distance > Radius)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Collisiondetection between two Vector3's in two Dimensions
        /// </summary>
        /// <param name="Position1">Vector3 One</param>
        /// <param name="Position2">Vector3 Two</param>
        /// <returns>true or false</returns>
        public static bool Kollision2D(Vector3 Position1, Vector3 Position2)
        {
            // Vector3 is a struct, so these are copies. Zeroing Z leaves the caller's vectors
            // intact and compares X and Y only.
            Position1.Z = Position2.Z = 0;
            double Radius = 0.0001;
            double Distance;

            Distance = Vector3.Length(Vector3.Subtract(Position1, Position2));
            if (Distance > Radius)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Setup the World Matrix for Rotations, Positions and Size Transformations
        /// </summary>
        /// <param name="WeltMatrix">Matrix exchange between this two objs</param>
        private void ObjektPlatzieren(Matrix WeltMatrix){
            // Row-vector order: rotate about X, then Y, then Z, then scale, then move to Position.
            // WeltMatrix is applied last, so it turns the placed object about the world origin.
            // For example, an object at (2880,0,0) under a WeltMatrix Z rotation of pi/2 ends up
            // at (0,2880,0).
            ObjektWelt = Matrix.RotationX(xRot);
            ObjektWelt *= Matrix.RotationY(yRot);
            ObjektWelt *= Matrix.RotationZ(zRot);
            ObjektWelt *= Matrix.Scaling(xScaling, yScaling, zScaling);
            ObjektWelt *= Matrix.Translation(Position.X, Position.Y, Position.Z);
            ObjektWelt *= WeltMatrix;
        }

        /// <summary>
        /// Renders the Mesh
        /// </summary>
        public void Render(){
            if (myMesh != null){
                myMesh.Render();
            }
        }
        
        /// <summary>
        /// Resets the Mesh
        /// </summary>
        public void Reset(){
                myMesh.Reset(); 
        }

        /// <summary>
        /// Updates the Matrix
        /// </summary>
        /// <param name="WeltMatrix">World Matrix</param>
        public void Update(Matrix WeltMatrix){
            // Must run before GetObjektPosi each frame for changed fields to take effect.
            ObjektPlatzieren(WeltMatrix);
        }
    }
}
