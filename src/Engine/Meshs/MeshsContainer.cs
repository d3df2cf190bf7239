using System;
using System.Collections.Generic;

namespace Viewer.Engine.Meshs{
    /// <summary>
    /// Meshes are addressed by position in adding order or by file name.
    /// </summary>
    public class MeshsContainer{
        public List<Meshs> MeshListe = new List<Meshs>();

        /// <summary>
        /// Deletes all Meshes in list
        /// </summary>
        public void AlleMeshesLöschen(){
            if (MeshListe.Count >= 0)
                MeshListe.Clear();
        }

        /// <summary>
        /// Returns a Mesh by index
        /// </summary>
        /// <param name="Index">Index of the Mesh</param>
        /// <returns>Mesh Object</returns>
        public Meshs MeshAbrufen(int Index){
            // Indices outside 0..Count-1 fall back to the first mesh.
            if ((Index >= 0) && (Index < MeshListe.Count)){
                return MeshListe[Index];
            }
            // This needs at least one mesh. With an empty list, index 0 throws
            // ArgumentOutOfRangeException.
            return MeshListe[0];     //Standardmesh ausgeben falls index ungültig
        }

        /// <summary>
        /// Returns a Mesh by filter with Filename
        /// </summary>
        /// <param name="DateiName">Filename</param>
        /// <returns>Mesh Object</returns>
        public Meshs MeshAbrufen(string DateiName){
            // An empty name or an empty list gives null. An unknown name falls back to the first
            // mesh.
            if ((DateiName != "") && (MeshListe.Count > 0)){
                for (int i = 0; i < MeshListe.Count; i++){
                    // Exact, case-sensitive string match. The first match wins.
                    if (MeshListe[i].DateiName == DateiName){
                        return MeshListe[i];
                    }
                }
                return MeshListe[0];
            }
            return null;
        }
        
        /// <summary>
        /// Push another Mesh
        /// </summary>
        /// <param name="DateiName">Mesh Filename</param>
        public void MeshHinzufügen(string DateiName){
            // Each call constructs a new Meshs, even for a file already listed. Its index is its
            // position in adding order.
            MeshListe.Add(new Meshs(DateiName));
        }

        /// <summary>
        /// Deletes a Mesh by ID
        /// </summary>
        /// <param name="Index">Mesh ID</param>
        public void MeshLöschen(int Index){
            if ((Index >= 0) && (Index < MeshListe.Count)){
                // Later meshes shift down by one, so any stored index past this one now points
                // elsewhere.
                MeshListe.RemoveAt(Index);
            }
        }

        /// <summary>
        /// Deletes a Mesh by Filename filter
        /// </summary>
        /// <param name="DateiName">Filename</param>
        public void MeshLöschen(string DateiName){
            if ((DateiName != "") && (MeshListe.Count >= 0)){
                for (int i = 0; i < MeshListe.Count; i++){
                    if (MeshListe[i].DateiName == DateiName){
                        MeshListe.RemoveAt(i);
                        // Step back so the mesh moved into slot i is checked too. This removes
                        // every match.
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Reset all Meshes in list
        /// </summary>
        public void ResetMeshs(){
            if (MeshListe.Count > 0){
                for (int i = 0; i < MeshListe.Count; i++){
                    MeshListe[i].Reset();
                }
            }
        }
    }
}
