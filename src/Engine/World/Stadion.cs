/*
 * Draws the stadium and plays its background sound each frame. The constructor loads four meshes
 * and one sound, builds a textured rectangle for the pitch and places six objects from the loaded
 * meshes. Render turns everything about the Z axis by Tastatur.ZRotate, then draws the pitch, the
 * goal objects, the ball and players, and the floodlight objects in that order, and restarts the
 * sound once it has stopped. Reset rebuilds the pitch vertices and texture and resets the object
 * meshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Viewer.Engine.Dynamics;
using Viewer.Engine.Meshs;
using Viewer.Engine.Sound;

namespace Viewer.Engine.World{
    /// <summary>
    /// Type of the Stadion to render and process physics
    /// </summary>
    public class Stadion{
        /// <summary>
        /// Six vertices make two triangles that cover x from -2880 to 2880 and y from -1920 to 1920
        /// on the plane z = 0.
        /// </summary>
        CustomVertex.PositionNormalTextured[] g_Spielfeld;
        /// <summary>
        /// Draws the ball and players between the goals and the floodlights in Render.
        /// </summary>
        DynamicMeshs dynamics = new DynamicMeshs();
        Matrix myMatrix = new Matrix();
        MeshsContainer myMeshs = new MeshsContainer();
        List<Objekte> myObjekte = new List<Objekte>();
        SoundsContainer mySounds = new SoundsContainer();
        Material material;
        Texture tex_Spielfeld;

        /// <summary>
        /// Constructor
        /// </summary>
        public Stadion(){
            // Meshes must be loaded before StadObjekte fetches them by index, and the sound before
            // Render reads index 0.
            InitializeGraphics();
            InitializeSounds();
            GrafikSpielfeld();
            TexturSpielfeld();
            StadObjekte();
            myMatrix = Matrix.Translation(0.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Setup a box of two triangles representating the grass with all the vertices.
        /// </summary>
        private void GrafikSpielfeld(){
            // Texture coordinates run u from 0 at x = 2880 to 1 at x = -2880, and v from 0 at y =
            // 1920 to 1 at y = -1920, so the texture covers the pitch once.
            g_Spielfeld = new CustomVertex.PositionNormalTextured[6];                                                               //Spielfeld
            g_Spielfeld[0].Position = new Vector3(2880.0f, 1920.0f, 0.0f);
            // The first triangle's normals lean toward +X and the second triangle's toward -X.
            g_Spielfeld[0].Normal = new Vector3(0.1f, 0.0f, 1.0f);
            g_Spielfeld[0].Tu = 0.0f;
            g_Spielfeld[0].Tv = 0.0f;

            g_Spielfeld[1].Position = new Vector3(-2880.0f, -1920.0f, 0.0f);
            g_Spielfeld[1].Normal = new Vector3(0.1f, 0.0f, 1.0f);
            g_Spielfeld[1].Tu = 1.0f;
            g_Spielfeld[1].Tv = 1.0f;

            g_Spielfeld[2].Position = new Vector3(2880.0f, -1920.0f, 0.0f);
            g_Spielfeld[2].Normal = new Vector3(0.1f, 0.0f, 1.0f);
            g_Spielfeld[2].Tu = 0.0f;
            g_Spielfeld[2].Tv = 1.0f;
            
            g_Spielfeld[3].Position = new Vector3(-2880.0f, -1920.0f, 0.0f);
            g_Spielfeld[3].Normal = new Vector3(-0.1f, 0.0f, 1.0f);
            g_Spielfeld[3].Tu = 1.0f;
            g_Spielfeld[3].Tv = 1.0f;

            g_Spielfeld[4].Position = new Vector3(2880.0f, 1920.0f, 0.0f);
            g_Spielfeld[4].Normal = new Vector3(-0.1f, 0.0f, 1.0f);
            g_Spielfeld[4].Tu = 0.0f;
            g_Spielfeld[4].Tv = 0.0f;

            g_Spielfeld[5].Position = new Vector3(-2880.0f, 1920.0f, 0.0f);
            g_Spielfeld[5].Normal = new Vector3(-0.1f, 0.0f, 1.0f);
            g_Spielfeld[5].Tu = 1.0f;
            g_Spielfeld[5].Tv = 0.0f;
        }

        /// <summary>
        /// Initialize the used Meshes
        /// </summary>
        private void InitializeGraphics(){
            myMeshs.MeshHinzufügen("Data/Models/Flutlicht.x");
            myMeshs.MeshHinzufügen("Data/Models/Tor.x");
            myMeshs.MeshHinzufügen("Data/Models/Bande.x");
            myMeshs.MeshHinzufügen("Data/Models/Player.x");
        }

        /// <summary>
        /// Initialize the used Sounds
        /// </summary>
        private void InitializeSounds(){
            mySounds.AddSound("Data/Sound/Fangesang.wav");
        }

        /// <summary>
        /// Render the Stadion Objects
        /// </summary>
        public void Render(){
            // The pitch is drawn with the keyboard Z rotation alone, so A and D turn it about the
            // origin together with every object.
            SetupWorld(Matrix.Translation(0.0f, 0.0f, 0.0f) * Matrix.RotationZ(Input.Tastatur.ZRotate));

            StartForm.device.VertexFormat = CustomVertex.PositionNormalTextured.Format;
            StartForm.device.SetTexture(0, tex_Spielfeld);
            
            // A TriangleList with a count of 2 reads 6 vertices, which is exactly the length of
            // g_Spielfeld.
            StartForm.device.DrawUserPrimitives(PrimitiveType.TriangleList, 2, g_Spielfeld);                        //Render Spielfeld
            for (int i = 0; i < myObjekte.Count; i++){
                // Objects 0 and 1 use mesh index 1, which is Tor.x, so this pass draws them before
                // the ball and players.
                if (myObjekte[i].MeshName == "Data/Models/Tor.x"){
                    // The object's matrix is rebuilt every frame, so changes to its fields or to
                    // ZRotate show up at once.
                    myObjekte[i].Update(myMatrix * Matrix.RotationZ(Input.Tastatur.ZRotate));
                    // Each object sets the world transform itself, because the mesh draws with
                    // whatever transform the device holds.
                    SetupWorld(myObjekte[i].GetObjektPosi());
                    myObjekte[i].Render();
                }
            }
            dynamics.Render();
            for (int i = 0; i < myObjekte.Count; i++){
                // Objects 2 to 5 use mesh index 0, which is Flutlicht.x, so they are drawn after
                // the dynamic meshes.
                if (myObjekte[i].MeshName == "Data/Models/Flutlicht.x"){
                    myObjekte[i].Update(myMatrix * Matrix.RotationZ(Input.Tastatur.ZRotate));
                    SetupWorld(myObjekte[i].GetObjektPosi());
                    myObjekte[i].Render();
                }
            }
            // Play does not loop, so this check restarts the sound on the first frame after it
            // ends.
            if (!mySounds.MySounds[0].IsPlaying){
                mySounds.Play(0);
            }
        }

        /// <summary>
        /// Reset the Stadion
        /// </summary>
        public void Reset(){
            // The old texture is disposed before TexturSpielfeld loads a new one, which also sets
            // the material on the device again.
            GrafikSpielfeld();
            tex_Spielfeld.Dispose();
            TexturSpielfeld();
            
            for (int i = 0; i < myObjekte.Count; i++){
                myObjekte[i].Reset();
            }
        }

        /// <summary>
        /// Setup Transformations for Render Output
        /// </summary>
        /// <param name="CurrentTransformation">Transformation</param>
        private void SetupWorld(Matrix CurrentTransformation){
            // The transform applies to every draw call that follows until it is set again.
            StartForm.device.Transform.World = CurrentTransformation;
        }

        /// <summary>
        /// Setup the Stadion Objects
        /// </summary>
        private void StadObjekte(){
            // The two objects from mesh index 1 sit on the pitch's short edges at x = ±2880; their
            // opposite zRot signs turn them to face each other.
            myObjekte.Add(new Objekte(new Vector3(-2880, 0, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[0].xRot = 1.5810f; myObjekte[0].zRot = 1.5810f; myObjekte[0].xScaling = myObjekte[0].yScaling = myObjekte[0].zScaling = 0.5f;                  //Flutlicht hinter Tor
            
            myObjekte.Add(new Objekte(new Vector3(2880, 0, 0), myMeshs.MeshAbrufen(1)));
            myObjekte[1].xRot = 1.5810f; myObjekte[1].zRot = -1.5810f; myObjekte[1].xScaling = myObjekte[1].yScaling = myObjekte[1].zScaling = 0.5f;                 //Flutlicht hinter Tor2

            // The four objects from mesh index 0 sit at (±3150, ±2220), which is 270 and 300 units
            // beyond the pitch corners at (±2880, ±1920); their zRot values are steps of 0.7905,
            // half of 1.5810, so each corner object faces a different way.
            myObjekte.Add(new Objekte(new Vector3(3150, -2220, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[2].xRot = 1.5810f; myObjekte[2].zRot = -2.3715f; myObjekte[2].xScaling = myObjekte[2].yScaling = myObjekte[2].zScaling = 0.75f;               //Flutlicht Eck1

            myObjekte.Add(new Objekte(new Vector3(-3150, -2220, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[3].xRot = 1.5810f; myObjekte[3].zRot = 2.3715f; myObjekte[3].xScaling = myObjekte[3].yScaling = myObjekte[3].zScaling = 0.75f;                 //Flutlicht Eck2

            myObjekte.Add(new Objekte(new Vector3(-3150, 2220, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[4].xRot = 1.5810f; myObjekte[4].zRot = 0.7905f; myObjekte[4].xScaling = myObjekte[4].yScaling = myObjekte[4].zScaling = 0.75f;                  //Flutlicht Eck3

            myObjekte.Add(new Objekte(new Vector3(3150, 2220, 0), myMeshs.MeshAbrufen(0)));
            myObjekte[5].xRot = 1.5810f; myObjekte[5].zRot = -0.7905f; myObjekte[5].xScaling = myObjekte[5].yScaling = myObjekte[5].zScaling = 0.75f;                 //Flutlicht Eck4

            // Both index 1 objects share one Meshs instance and all four index 0 objects share
            // another, so each shared mesh is reset more than once here.
            for (int i = 0; i < myObjekte.Count; i++){
                myObjekte[i].Reset();
            }
        }

        /// <summary>
        /// Setup Texture and Material
        /// </summary>
        private void TexturSpielfeld(){
            // The material is set on the device here; Reset sets it again by calling this method.
            material = new Material();
            material.Diffuse = Color.White;
            material.Specular = Color.LightGray;
            material.SpecularSharpness = 15.0f;
            StartForm.device.Material = material;
            // The file path is the application path followed by the relative texture path.
            tex_Spielfeld = TextureLoader.FromFile(StartForm.device, Reading.Variablen.s_AppPath + "Data/Textures/Rasen.png");
        }
    }
}
