using System;
using System.Collections.Generic;
using System.Drawing;
using Viewer.Engine.Hud;

namespace Viewer.Engine.Hud{
    public class TextContainer{
        public List<HudText> TextListe = new List<HudText>();

        /// <summary>
        /// Returns a HudText Object with a name filter
        /// </summary>
        /// <param name="Name">Name of the search Object</param>
        /// <returns>HudText Object</returns>
        public HudText Abrufen(string Name){
            // Returns null only for an empty list. An unknown name returns the first entry, not
            // null.
            if (TextListe.Count > 0){
                for (int i = 0; i < TextListe.Count; i++){
                    // Exact, case-sensitive comparison. When names repeat, the first match wins.
                    if (TextListe[i].Name == Name)
                        return TextListe[i];
                }
                return TextListe[0];
            }
            return null;
        }

        /// <summary>
        /// Removes all HudText Objects
        /// </summary>
        public void AlleTexteLöschen(){
            // Entries are only dropped here, and their fonts are not freed.
            TextListe.Clear();
        }

        /// <summary>
        /// Init all HudText Fonts
        /// </summary>
        public void ResetFonts(){
            if (TextListe.Count > 0){
                for (int i = 0; i < TextListe.Count; i++){
                    TextListe[i].Reset();
                }
            }
        }

        /// <summary>
        /// Push a HudText Object
        /// </summary>
        /// <param name="myText">HudText Object</param>
        public void TextHinzufügen(HudText myText){
            TextListe.Add(myText);
        }

        /// <summary>
        /// Deletes a specific HudText Object
        /// </summary>
        /// <param name="myText">HudText Object</param>
        public void TextLöschen(HudText myText){
            // Removes the first entry equal to this reference. If it is absent, nothing happens.
            TextListe.Remove(myText);
        }

        /// <summary>
        /// Deletes all the HudTexts with specific color
        /// </summary>
        /// <param name="color">Color to filter</param>
        public void TextLöschen(Color color){
            for (int i = 0; i < TextListe.Count; i++){
                if (TextListe[i].Color == color){
                    // Every entry with this colour is removed, not just the first.
                    TextListe.RemoveAt(i);
                    // Step back so the entry shifted into slot i is tested too. Without this,
                    // adjacent matches would be skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// Deletes a specific HudText with name filter
        /// </summary>
        /// <param name="Name">Name of the HudText Object</param>
        public void TextLöschen(string Name){
            // Removes every entry with this name, using the same step-back pattern.
            for (int i = 0; i < TextListe.Count; i++){
                if (TextListe[i].Name == Name){
                    TextListe.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
