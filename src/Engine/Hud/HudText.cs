using System.Drawing;
using D3D = Microsoft.DirectX.Direct3D;

namespace Viewer.Engine.Hud{
    /// <summary>
    /// A positioned, coloured line of text drawn through a Direct3D font on StartForm.device. The
    /// system font is kept so the Direct3D font can be rebuilt later.
    /// </summary>
    public class HudText{
        int       i_posX;
        int       i_posY;
        Color     myColor;
        D3D.Font  myFont;
        string    s_Name;
        Font      SysFont;
        public string s_Text;

        #region Public functions

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Name">Name of the Hud Text</param>
        /// <param name="X">X Coordinates</param>
        /// <param name="Y">Y Coordinates</param>
        /// <param name="FontUndGroese">Font to render</param>
        /// <param name="Farbe">Farbe</param>
        public HudText(string Name, int X, int Y, Font FontUndGroese, Color Farbe){
            s_Text = "";
            s_Name = Name;
            i_posX = X;
            i_posY = Y;
            myColor = Farbe;
            SysFont = FontUndGroese;
            // StartForm.device must already exist when any HudText is constructed.
            myFont = new D3D.Font(StartForm.device, FontUndGroese);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Name">Name of the Hud Text</param>
        /// <param name="Text">Text to print</param>
        /// <param name="X">X Coordinates</param>
        /// <param name="Y">Y Coordinates</param>
        /// <param name="FontUndGroese">Font to render</param>
        /// <param name="Farbe">Color</param>
        public HudText(string Name, string Text, int X, int Y, Font FontUndGroese, Color Farbe){
            s_Text = Text;
            s_Name = Name;
            i_posX = X;
            i_posY = Y;
            myColor = Farbe;
            SysFont = FontUndGroese;
            myFont = new D3D.Font(StartForm.device, FontUndGroese);
        }

        /// <summary>
        /// Free Font
        /// </summary>
        public void Freigeben(){
            // A second call does nothing, since myFont is null after the first.
            if (myFont != null) myFont.Dispose();
            myFont = null;
        }

        /// <summary>
        /// Changes fonts and fontsize
        /// </summary>
        /// <param name="thisFont">New Font</param>
        public void Groese(Font thisFont){
            // SysFont is left unchanged, so a later Reset goes back to the font given to the
            // constructor.
            Freigeben();
            myFont = new D3D.Font(StartForm.device, thisFont);
        }

        /// <summary>
        /// Change drawing pos
        /// </summary>
        /// <param name="X">X cords</param>
        /// <param name="Y">Y cords</param>
        public void Position(int X, int Y){
            i_posX = X;
            i_posY = Y;
        }

        /// <summary>
        /// Draws the Text with existing Values
        /// </summary>
        public void Render(){
            // This needs a live font: after Freigeben, call Reset or Groese first. Otherwise
            // myFont is null here.
            myFont.DrawText(null, s_Text, i_posX, i_posY, myColor);
        }

        /// <summary>
        /// Draws the Text with new Text to Draw
        /// </summary>
        /// <param name="Text">Text</param>
        public void Render(string Text){
            // The new text is stored, so later Render() calls without arguments repeat it.
            s_Text = Text;
            myFont.DrawText(null, s_Text, i_posX, i_posY, myColor);
        }

        /// <summary>
        /// Resets the Hud Text to an active State
        /// </summary>
        public void Reset(){
            // Rebuilds the Direct3D font from the stored system font on the current device.
            // TextContainer.ResetFonts calls this for every entry.
            Freigeben();
            myFont = new D3D.Font(StartForm.device, SysFont);
        }

        // getters
        public Color Color
        {
            get { return myColor; }
            set { myColor = value; }
        }
        public string Name
        {
            get { return s_Name; }
            set { s_Name = value; }
        }
    #endregion
    }
}
