/*
 * Loads a mesh file from the application path with its materials and textures, draws it subset by
 * subset on the shared StartForm device, and releases its resources. Reset must run before Render,
 * because Render reads the mesh and arrays that Reset fills. Freigeben disposes them and clears
 * the fields, so a later Reset loads everything again.
 */
using System;
using System.IO;
using Microsoft.DirectX.Direct3D;

namespace Viewer.Engine.Meshs
{
    public class Meshs
    {
        private Mesh mesh = null;
        private Material[] MeshMaterialien;
        private Texture[] MeshTexturen;
        public string DateiName;
        public Meshs(string NeuesMesh)
        {
            DateiName = NeuesMesh;
        }
        public void Freigeben()
        {
            if (mesh != null)
                mesh.Dispose();
            if (MeshTexturen != null)
            {
                for (int i = 0; i < MeshTexturen.Length; i++)
                {
                    if (MeshTexturen[i] != null)
                        MeshTexturen[i].Dispose();
                }
            }
            mesh = null;
            MeshMaterialien = null;
            MeshTexturen = null;
        }
        public void Render()
        {
            for (int i = 0; i < MeshMaterialien.Length; i++)
            {
                // Subsets with diffuse alpha below 1 are blended. With alpha 0.5, source 0.8 and
                // destination 0.6, the pixel becomes 0.8*0.5 + 0.6*0.6 = 0.76. Blending is
                // switched off after the draw so that later subsets stay opaque.
                if (MeshMaterialien[i].DiffuseColor.Alpha < 1)
                {
                    StartForm.device.Material = MeshMaterialien[i];
                    StartForm.device.SetTexture(0, MeshTexturen[i]);
                    StartForm.device.RenderState.DiffuseMaterialSource = ColorSource.Material;
                    StartForm.device.RenderState.AlphaBlendEnable = true;
                    StartForm.device.RenderState.SourceBlend = Blend.SourceAlpha;
                    StartForm.device.RenderState.DestinationBlend = Blend.DestinationColor;
                    mesh.DrawSubset(i);
                    StartForm.device.RenderState.AlphaBlendEnable = false;
                }
                else
                {
                    StartForm.device.Material = MeshMaterialien[i];
                    StartForm.device.SetTexture(0, MeshTexturen[i]);
                    mesh.DrawSubset(i);
                }
            }
        }
        public void Reset()
        {
            if (!File.Exists(Engine.Reading.Variablen.s_AppPath + DateiName))
            {
                throw new Exception("Das Mesh/Die Datei, welches geladen werden soll existiert nicht!");
            }
            ExtendedMaterial[] extendedMaterials = null;
            if (mesh != null)
                mesh.Dispose();
            // Subset i of the loaded mesh matches extendedMaterials[i], which is why Render pairs
            // DrawSubset(i) with material and texture i.
            mesh = Mesh.FromFile(Engine.Reading.Variablen.s_AppPath + DateiName, MeshFlags.SystemMemory, StartForm.device, out extendedMaterials);
            mesh.ComputeNormals();
            // The arrays are built only when empty, so a repeated Reset replaces the mesh but
            // keeps the existing materials and textures.
            if (MeshTexturen == null)
            {
                MeshTexturen = new Texture[extendedMaterials.Length];
                MeshMaterialien = new Material[extendedMaterials.Length];
                for (int i = 0; i < extendedMaterials.Length; i++)
                {
                    MeshMaterialien[i] = extendedMaterials[i].Material3D;
                    // Copying diffuse into ambient makes ambient light tint each subset in its own
                    // color.
                    MeshMaterialien[i].Ambient = MeshMaterialien[i].Diffuse;
                    string NewFileName = extendedMaterials[i].TextureFilename;
                    // Slots without a texture name stay null, so that subset is drawn without a
                    // texture.
                    if ((NewFileName != null) && (NewFileName != ""))
                    {
                        NewFileName = Engine.Reading.Variablen.s_AppPath + NewFileName;
                        MeshTexturen[i] = TextureLoader.FromFile(StartForm.device, NewFileName);
                    }
                }
            }
        }
    }
}
