/*
 * Builds the statistics overlay for four fixed window heights. It picks pixel positions for the
 * HUD texts, creates the text entries in two containers, sets their font sizes, and fills vertex
 * arrays for a panel rectangle and four thin divider strips. The constructor drives all of this,
 * choosing methods by Variablen.us_winHeight equal to 480, 600, 768 or 1024. At any other height
 * the vertex arrays stay null and every text keeps its initial 10-point font. The position methods
 * write shared Variablen fields that InitialFonts then reads, so they must run first, and
 * RenderMain later draws three main texts by list index.
 */
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Font = System.Drawing.Font;
using Viewer.Engine.Reading;

namespace Viewer.Engine.Hud
{
    /// <summary>
    /// Everything is set up once in the constructor from the height at that moment, so changing
    /// us_winHeight later does not rebuild the layout of an existing instance.
    /// </summary>
    public class Stats
    {
        #region VariableDefinition
        // Setting up Textures
        private Texture tex_Grey = TextureLoader.FromFile(StartForm.device, Variablen.s_AppPath + "Data/Textures/Grey.png");
        private Texture tex_LightBlue = TextureLoader.FromFile(StartForm.device, Variablen.s_AppPath + "Data/Textures/Blue.png");
        /// <summary>
        /// Two triangles (six vertices in triangle-list order) covering the panel rectangle. Each
        /// vertex carries screen-space x, y, z, rhw plus texture coordinates that span the full
        /// texture from (0,0) to (1,1).
        /// </summary>
        CustomVertex.TransformedTextured[] g_StatsForm;
        /// <summary>
        /// Both H arrays are 2-pixel-wide vertical strips at the panel's horizontal centre. H1
        /// covers the lower part of the panel and H2 the top band.
        /// </summary>
        CustomVertex.TransformedTextured[] g_StatsSplittH1;
        CustomVertex.TransformedTextured[] g_StatsSplittH2;
        /// <summary>
        /// Both V arrays are horizontal strips spanning the full panel width, 2 or 3 pixels tall
        /// depending on resolution. V2 sits higher than V1, and the gap between them has no centre
        /// strip.
        /// </summary>
        CustomVertex.TransformedTextured[] g_StatsSplittV1;
        CustomVertex.TransformedTextured[] g_StatsSplittV2;

        /// <summary>
        /// RenderMain addresses entries 0, 1 and 7 by index, so their order is set by the sequence
        /// of adds in InitialFonts.
        /// </summary>
        public TextContainer my_Main = new TextContainer();      // TextContainer für nich Statistik Hud
        /// <summary>
        /// Holds team names, goals, shots, possession, passes, formations and eleven player lines
        /// per side. The font loops find entries by Name, not by index. The shots, possession and
        /// passes entries take coordinates that none of this class's position methods assign.
        /// </summary>
        public TextContainer my_Stats = new TextContainer();     // TextContainer für Statistik Hud
        #endregion
        #region Constructor
        /// <summary>
        /// The order of three steps matters. First one position method writes Variablen
        /// coordinates, then InitialFonts builds every HudText from them, then one font method
        /// resizes those texts and builds the quads. At most one branch of each group runs, because
        /// the height is compared against four distinct values.
        /// </summary>
        public Stats()
        {
            // Positions Definition for all Pixalsolutions
            if (Variablen.us_winHeight == 480)
            { F640x480Posis(); };
            
            if (Variablen.us_winHeight == 600)
            { F800x600Posis(); };
            
            if (Variablen.us_winHeight == 768)
            { F1024x768Posis(); };

            if (Variablen.us_winHeight == 1024)
            { F1280x1024Posis(); };

            // This call must follow the position methods, because each HudText reads its x and y
            // from Variablen when it is created. Run earlier, it would place the texts at whatever
            // coordinates were stored before.
            InitialFonts();

            // Runs after InitialFonts because the font methods loop over TextListe. Called
            // earlier, both lists would be empty and no font would change.
            if (Variablen.us_winHeight == 480)
            { F640x480Fonts(); };

            if (Variablen.us_winHeight == 600)
            { F800x600Fonts(); };

            if (Variablen.us_winHeight == 768)
            { F1024x768Fonts(); };

            // 1024 is the only height whose font method has no internal height check, so this
            // outer comparison is its sole guard.
            if (Variablen.us_winHeight == 1024)
            { F1280x1024Fonts(); };
        }
        #endregion // Constructor
        #region Font, Texture and Stats-Box Definition
        #region 1024x768
        /// <summary>
        /// Builds the 1024x768 panel geometry and applies fonts. The panel spans x 256..768 (512
        /// px, centred in 1024) and y 160..660. Horizontal strips sit at y 270 and 370, and the
        /// centre strips at x 511..513.
        /// </summary>
        private void F1024x768Fonts()
        {
            // Repeats the constructor's height check, so a call at any other height leaves every
            // field unchanged.
            if (Variablen.us_winHeight == 768)
            {
                #region g_StatsForm
                // Vertices 0, 1, 2 are top-left, bottom-right and bottom-left; vertices 3, 4, 5
                // are bottom-right, top-left and top-right. Both triangles therefore share the
                // diagonal from (256,160) to (768,660).
                g_StatsForm = new CustomVertex.TransformedTextured[6];

                // first triangle
                g_StatsForm[0].Position = new Vector4(256.0f, 160.0f, 0.0f, 1.0f);
                g_StatsForm[0].Tu = 0.0f;
                g_StatsForm[0].Tv = 0.0f;

                g_StatsForm[1].Position = new Vector4(768.0f, 660.0f, 0.0f, 1.0f);
                g_StatsForm[1].Tu = 1.0f;
                g_StatsForm[1].Tv = 1.0f;

                g_StatsForm[2].Position = new Vector4(256.0f, 660.0f, 0.0f, 1.0f);
                g_StatsForm[2].Tu = 0.0f;
                g_StatsForm[2].Tv = 1.0f;

                // second triangle
                g_StatsForm[3].Position = new Vector4(768.0f, 660.0f, 0.0f, 1.0f);
                g_StatsForm[3].Tu = 1.0f;
                g_StatsForm[3].Tv = 1.0f;

                g_StatsForm[4].Position = new Vector4(256.0f, 160.0f, 0.0f, 1.0f);
                g_StatsForm[4].Tu = 0.0f;
                g_StatsForm[4].Tv = 0.0f;

                g_StatsForm[5].Position = new Vector4(768.0f, 160.0f, 0.0f, 1.0f);
                g_StatsForm[5].Tu = 1.0f;
                g_StatsForm[5].Tv = 0.0f;
                #endregion
                #region g_StatsSplitt
                // Vertical strip x 511..513 from y 370 down to the panel bottom at 660, splitting
                // the lower section into home and away halves.
                g_StatsSplittH1 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittH1[0].Position = new Vector4(511.0f, 370.0f, 0.0f, 0.0f);
                g_StatsSplittH1[0].Tu = 0.0f;
                g_StatsSplittH1[0].Tv = 0.0f;

                g_StatsSplittH1[1].Position = new Vector4(513.0f, 660.0f, 0.0f, 0.0f);
                g_StatsSplittH1[1].Tu = 1.0f;
                g_StatsSplittH1[1].Tv = 1.0f;

                g_StatsSplittH1[2].Position = new Vector4(511.0f, 660.0f, 0.0f, 0.0f);
                g_StatsSplittH1[2].Tu = 0.0f;
                g_StatsSplittH1[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittH1[3].Position = new Vector4(513.0f, 660.0f, 0.0f, 0.0f);
                g_StatsSplittH1[3].Tu = 1.0f;
                g_StatsSplittH1[3].Tv = 1.0f;

                g_StatsSplittH1[4].Position = new Vector4(511.0f, 370.0f, 0.0f, 0.0f);
                g_StatsSplittH1[4].Tu = 0.0f;
                g_StatsSplittH1[4].Tv = 0.0f;

                g_StatsSplittH1[5].Position = new Vector4(513.0f, 370.0f, 0.0f, 0.0f);
                g_StatsSplittH1[5].Tu = 1.0f;
                g_StatsSplittH1[5].Tv = 0.0f;

                // Vertical strip x 511..513 from the panel top at 160 to 270, splitting the top
                // band where team names and goals sit at y 200.
                g_StatsSplittH2 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittH2[0].Position = new Vector4(511.0f, 160.0f, 0.0f, 0.0f);
                g_StatsSplittH2[0].Tu = 0.0f;
                g_StatsSplittH2[0].Tv = 0.0f;

                g_StatsSplittH2[1].Position = new Vector4(513.0f, 270.0f, 0.0f, 0.0f);
                g_StatsSplittH2[1].Tu = 1.0f;
                g_StatsSplittH2[1].Tv = 1.0f;

                g_StatsSplittH2[2].Position = new Vector4(511.0f, 270.0f, 0.0f, 0.0f);
                g_StatsSplittH2[2].Tu = 0.0f;
                g_StatsSplittH2[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittH2[3].Position = new Vector4(513.0f, 270.0f, 0.0f, 0.0f);
                g_StatsSplittH2[3].Tu = 1.0f;
                g_StatsSplittH2[3].Tv = 1.0f;

                g_StatsSplittH2[4].Position = new Vector4(511.0f, 160.0f, 0.0f, 0.0f);
                g_StatsSplittH2[4].Tu = 0.0f;
                g_StatsSplittH2[4].Tv = 0.0f;

                g_StatsSplittH2[5].Position = new Vector4(513.0f, 160.0f, 0.0f, 0.0f);
                g_StatsSplittH2[5].Tu = 1.0f;
                g_StatsSplittH2[5].Tv = 0.0f;
                
                // Horizontal strip y 370..373 across the full panel width 256..768, forming the
                // upper edge of the lower section.
                g_StatsSplittV1 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittV1[0].Position = new Vector4(256.0f, 370.0f, 0.0f, 0.0f);
                g_StatsSplittV1[0].Tu = 0.0f;
                g_StatsSplittV1[0].Tv = 0.0f;

                g_StatsSplittV1[1].Position = new Vector4(768.0f, 373.0f, 0.0f, 0.0f);
                g_StatsSplittV1[1].Tu = 1.0f;
                g_StatsSplittV1[1].Tv = 1.0f;

                g_StatsSplittV1[2].Position = new Vector4(256.0f, 373.0f, 0.0f, 0.0f);
                g_StatsSplittV1[2].Tu = 0.0f;
                g_StatsSplittV1[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittV1[3].Position = new Vector4(768.0f, 373.0f, 0.0f, 0.0f);
                g_StatsSplittV1[3].Tu = 1.0f;
                g_StatsSplittV1[3].Tv = 1.0f;

                g_StatsSplittV1[4].Position = new Vector4(256.0f, 370.0f, 0.0f, 0.0f);
                g_StatsSplittV1[4].Tu = 0.0f;
                g_StatsSplittV1[4].Tv = 0.0f;

                g_StatsSplittV1[5].Position = new Vector4(768.0f, 370.0f, 0.0f, 0.0f);
                g_StatsSplittV1[5].Tu = 1.0f;
                g_StatsSplittV1[5].Tv = 0.0f;

                // Horizontal strip y 270..273 across the panel, closing the top band. Between 273
                // and 370 neither vertical strip is drawn.
                g_StatsSplittV2 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittV2[0].Position = new Vector4(256.0f, 270.0f, 0.0f, 0.0f);
                g_StatsSplittV2[0].Tu = 0.0f;
                g_StatsSplittV2[0].Tv = 0.0f;

                g_StatsSplittV2[1].Position = new Vector4(768.0f, 273.0f, 0.0f, 0.0f);
                g_StatsSplittV2[1].Tu = 1.0f;
                g_StatsSplittV2[1].Tv = 1.0f;

                g_StatsSplittV2[2].Position = new Vector4(256.0f, 273.0f, 0.0f, 0.0f);
                g_StatsSplittV2[2].Tu = 0.0f;
                g_StatsSplittV2[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittV2[3].Position = new Vector4(768.0f, 273.0f, 0.0f, 0.0f);
                g_StatsSplittV2[3].Tu = 1.0f;
                g_StatsSplittV2[3].Tv = 1.0f;

                g_StatsSplittV2[4].Position = new Vector4(256.0f, 270.0f, 0.0f, 0.0f);
                g_StatsSplittV2[4].Tu = 0.0f;
                g_StatsSplittV2[4].Tv = 0.0f;

                g_StatsSplittV2[5].Position = new Vector4(768.0f, 270.0f, 0.0f, 0.0f);
                g_StatsSplittV2[5].Tu = 1.0f;
                g_StatsSplittV2[5].Tv = 0.0f;
                #endregion // g_StatsSplitt
                #region Fonts
                // Every stats text first gets the 14-point base size. The two name checks below
                // then replace it, so a matched entry receives two Groese calls and keeps the
                // second size.
                for (int i = 0; i < this.my_Stats.TextListe.Count; i++)
                {
                    this.my_Stats.TextListe[i].Groese(new Font("Tahoma", 14.0f));

                    // Team names and goal counts get 20 points. A name found in neither group
                    // keeps the 14-point base.
                    if (my_Stats.TextListe[i].Name == "StatistikHeimTeam"  ||
                        my_Stats.TextListe[i].Name == "StatistikAuswTeam"  || 
                        my_Stats.TextListe[i].Name == "StatistikHeimTore"  || 
                        my_Stats.TextListe[i].Name == "StatistikAuswTore")
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 20.0f));
                    }

                    // Shots, possession and passes get 18 points. The names must match exactly,
                    // including the umlaut in StatistikSchüsse, or the entry stays at the base
                    // size.
                    if (my_Stats.TextListe[i].Name == "StatistikBallbesitz" || 
                        my_Stats.TextListe[i].Name == "StatistikSchüsse"    || 
                        my_Stats.TextListe[i].Name == "StatistikPasse")
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 18.0f));
                    }
                }

                // Main texts default to 14 points at this resolution.
                for (int i = 0; i < this.my_Main.TextListe.Count; i++)
                {
                    this.my_Main.TextListe[i].Groese(new Font("Tahoma", 14.0f));

                    // The three texts placed at the status position all get 18 points.
                    if (this.my_Main.TextListe[i].Name == "Statusanzeige" ||
                        this.my_Main.TextListe[i].Name == "Buffering"     ||
                        this.my_Main.TextListe[i].Name == "Endsay")
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 18.0f));
                    }

                    // Teamanzeige drops to 10 points, below the 14-point base.
                    if (this.my_Main.TextListe[i].Name == "Teamanzeige")
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 10.0f));
                    }

                }
                #endregion // Fonts
            }
        }


        /// <summary>
        /// Writes the 1024x768 text coordinates into shared Variablen fields and sets nothing on
        /// this instance. The values take effect only through the later InitialFonts call.
        /// </summary>
        private void F1024x768Posis()
        {

            Variablen.us_statHeimSpieler_x = 320;
            Variablen.us_statHeimSpieler_y = 415;

            Variablen.us_statAuswSpieler_x = 580;
            Variablen.us_statAuswSpieler_y = 415;

            // Team names and goal counts share y 200, inside the top band 160..270. The home name
            // at 300 and goals at 475 lie left of the centre strip at 511; the away goals at 535
            // and name at 600 lie right of it.
            Variablen.us_statAuswTeam_x = 600;
            Variablen.us_statAuswTeam_y = 200;

            Variablen.us_statHeimTeam_x = 300;
            Variablen.us_statHeimTeam_y = 200;

            Variablen.us_statTorHeim_x = 475;
            Variablen.us_statTorHeim_y = 200;

            Variablen.us_statTorAusw_x = 535;
            Variablen.us_statTorAusw_y = 200;
            // Mitte der Textausgabe auf dem Bildschirm
            // Margin Top
            Variablen.us_zeit_x = 0;
            Variablen.us_zeit_y = 0;

            // Mitte von rechts
            Variablen.us_cam_x = 750;
            // Camera and spectator texts share x 750, and the spectator line sits 16 px lower.
            Variablen.us_cam_y = 0;

            // Mitte von rechts
            Variablen.us_spec_x = 750;
            Variablen.us_spec_y = 16;

            // Margin Top / Left
            Variablen.us_toranz_x = 0;
            Variablen.us_toranz_y = 16;

            // Mitte
            Variablen.us_status_x = 275;
            // Status, Buffering and Endsay all use this point (275, 325), inside the band between
            // the two horizontal strips at 273 and 370.
            Variablen.us_status_y = 325;
        }


#endregion // 1024x768

        #region 1280x1024
        /// <summary>
        /// Builds the 1280x1024 panel and fonts. Unlike the other three font methods it has no
        /// height check of its own and relies entirely on the constructor's comparison. The panel
        /// spans x 320..960 (640 px, centred in 1280) and y 160..824.
        /// </summary>
        private void F1280x1024Fonts()
        {
                #region g_StatsForm
                // Uses the same two-triangle order as the other resolutions, sharing the diagonal
                // from (320,160) to (960,824).
                g_StatsForm = new CustomVertex.TransformedTextured[6];

                // first triangle
                g_StatsForm[0].Position = new Vector4( 320.0f,  160.0f, 0.0f, 1.0f);
                g_StatsForm[0].Tu       = 0.0f;
                g_StatsForm[0].Tv       = 0.0f;

                g_StatsForm[1].Position = new Vector4( 960.0f,  824.0f, 0.0f, 1.0f);
                g_StatsForm[1].Tu       = 1.0f;
                g_StatsForm[1].Tv       = 1.0f;

                g_StatsForm[2].Position = new Vector4( 320.0f,  824.0f, 0.0f, 1.0f);
                g_StatsForm[2].Tu       = 0.0f;
                g_StatsForm[2].Tv       = 1.0f;

                // second triangle
                g_StatsForm[3].Position = new Vector4( 960.0f,  824.0f, 0.0f, 1.0f);
                g_StatsForm[3].Tu       = 1.0f;
                g_StatsForm[3].Tv       = 1.0f;

                g_StatsForm[4].Position = new Vector4( 320.0f,  160.0f, 0.0f, 1.0f);
                g_StatsForm[4].Tu       = 0.0f;
                g_StatsForm[4].Tv       = 0.0f;

                g_StatsForm[5].Position = new Vector4( 960.0f,  160.0f, 0.0f, 1.0f);
                g_StatsForm[5].Tu       = 1.0f;
                g_StatsForm[5].Tv       = 0.0f;
                #endregion
                #region g_StatsSplitt
                // Vertical centre strip x 639..641 from y 425 to the panel bottom at 824.
                g_StatsSplittH1 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittH1[0].Position = new Vector4( 639.0f,  425.0f, 0.0f, 0.0f);
                g_StatsSplittH1[0].Tu       = 0.0f;
                g_StatsSplittH1[0].Tv       = 0.0f;
                     
                g_StatsSplittH1[1].Position = new Vector4( 641.0f,  824.0f, 0.0f, 0.0f);
                g_StatsSplittH1[1].Tu       = 1.0f;
                g_StatsSplittH1[1].Tv       = 1.0f;

                g_StatsSplittH1[2].Position = new Vector4( 639.0f,  824.0f, 0.0f, 0.0f);
                g_StatsSplittH1[2].Tu       = 0.0f;
                g_StatsSplittH1[2].Tv       = 1.0f;

                // second triangle
                g_StatsSplittH1[3].Position = new Vector4( 641.0f,  824.0f, 0.0f, 0.0f);
                g_StatsSplittH1[3].Tu       = 1.0f;
                g_StatsSplittH1[3].Tv       = 1.0f;

                g_StatsSplittH1[4].Position = new Vector4( 639.0f,  425.0f, 0.0f, 0.0f);
                g_StatsSplittH1[4].Tu       = 0.0f;
                g_StatsSplittH1[4].Tv       = 0.0f;

                g_StatsSplittH1[5].Position = new Vector4( 641.0f,  425.0f, 0.0f, 0.0f);
                g_StatsSplittH1[5].Tu       = 1.0f;
                g_StatsSplittH1[5].Tv       = 0.0f;

                // Vertical centre strip x 639..641 from the panel top at 160 to 270.
                g_StatsSplittH2 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittH2[0].Position = new Vector4( 639.0f,  160.0f, 0.0f, 0.0f);
                g_StatsSplittH2[0].Tu       = 0.0f;
                g_StatsSplittH2[0].Tv       = 0.0f;
                     
                g_StatsSplittH2[1].Position = new Vector4( 641.0f,  270.0f, 0.0f, 0.0f);
                g_StatsSplittH2[1].Tu       = 1.0f;
                g_StatsSplittH2[1].Tv       = 1.0f;

                g_StatsSplittH2[2].Position = new Vector4( 639.0f,  270.0f, 0.0f, 0.0f);
                g_StatsSplittH2[2].Tu       = 0.0f;
                g_StatsSplittH2[2].Tv       = 1.0f;

                // second triangle
                g_StatsSplittH2[3].Position = new Vector4( 641.0f,  270.0f, 0.0f, 0.0f);
                g_StatsSplittH2[3].Tu       = 1.0f;
                g_StatsSplittH2[3].Tv       = 1.0f;

                g_StatsSplittH2[4].Position = new Vector4( 639.0f,  160.0f, 0.0f, 0.0f);
                g_StatsSplittH2[4].Tu       = 0.0f;
                g_StatsSplittH2[4].Tv       = 0.0f;

                g_StatsSplittH2[5].Position = new Vector4( 641.0f,  160.0f, 0.0f, 0.0f);
                g_StatsSplittH2[5].Tu       = 1.0f;
                g_StatsSplittH2[5].Tv       = 0.0f;
                
                // Horizontal strip y 424..426, two pixels tall where the other resolutions use
                // three. Its top edge sits one pixel above the start of the vertical strip at 425.
                g_StatsSplittV1 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittV1[0].Position = new Vector4( 320.0f,  424.0f, 0.0f, 0.0f);
                g_StatsSplittV1[0].Tu       = 0.0f;
                g_StatsSplittV1[0].Tv       = 0.0f;
                     
                g_StatsSplittV1[1].Position = new Vector4( 960.0f,  426.0f, 0.0f, 0.0f);
                g_StatsSplittV1[1].Tu       = 1.0f;
                g_StatsSplittV1[1].Tv       = 1.0f;

                g_StatsSplittV1[2].Position = new Vector4( 320.0f,  426.0f, 0.0f, 0.0f);
                g_StatsSplittV1[2].Tu       = 0.0f;
                g_StatsSplittV1[2].Tv       = 1.0f;

                // second triangle
                g_StatsSplittV1[3].Position = new Vector4( 960.0f,  426.0f, 0.0f, 0.0f);
                g_StatsSplittV1[3].Tu       = 1.0f;
                g_StatsSplittV1[3].Tv       = 1.0f;

                g_StatsSplittV1[4].Position = new Vector4( 320.0f,  424.0f, 0.0f, 0.0f);
                g_StatsSplittV1[4].Tu       = 0.0f;
                g_StatsSplittV1[4].Tv       = 0.0f;

                g_StatsSplittV1[5].Position = new Vector4( 960.0f,  424.0f, 0.0f, 0.0f);
                g_StatsSplittV1[5].Tu       = 1.0f;
                g_StatsSplittV1[5].Tv       = 0.0f;

                // Horizontal strip y 269..271 closing the top band. Between 271 and 424 no centre
                // strip is drawn.
                g_StatsSplittV2 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittV2[0].Position = new Vector4( 320.0f,  269.0f, 0.0f, 0.0f);
                g_StatsSplittV2[0].Tu       = 0.0f;
                g_StatsSplittV2[0].Tv       = 0.0f;
                     
                g_StatsSplittV2[1].Position = new Vector4( 960.0f,  271.0f, 0.0f, 0.0f);
                g_StatsSplittV2[1].Tu       = 1.0f;
                g_StatsSplittV2[1].Tv       = 1.0f;

                g_StatsSplittV2[2].Position = new Vector4( 320.0f,  271.0f, 0.0f, 0.0f);
                g_StatsSplittV2[2].Tu       = 0.0f;
                g_StatsSplittV2[2].Tv       = 1.0f;

                // second triangle
                g_StatsSplittV2[3].Position = new Vector4( 960.0f,  271.0f, 0.0f, 0.0f);
                g_StatsSplittV2[3].Tu       = 1.0f;
                g_StatsSplittV2[3].Tv       = 1.0f;

                g_StatsSplittV2[4].Position = new Vector4( 320.0f,  269.0f, 0.0f, 0.0f);
                g_StatsSplittV2[4].Tu       = 0.0f;
                g_StatsSplittV2[4].Tv       = 0.0f;

                g_StatsSplittV2[5].Position = new Vector4( 960.0f,  269.0f, 0.0f, 0.0f);
                g_StatsSplittV2[5].Tu       = 1.0f;
                g_StatsSplittV2[5].Tv       = 0.0f;
                #endregion // g_StatsSplitt
                #region Fonts
                // Stats fonts match the 1024x768 sizes: 14 base, 20 for team names and goals, and
                // 18 for shots, possession and passes.
                for (int i = 0; i < this.my_Stats.TextListe.Count; i++)
                {
                    my_Stats.TextListe[i].Groese(new Font("Tahoma", 14.0f));

                    if (my_Stats.TextListe[i].Name == "StatistikHeimTeam"  ||
                        my_Stats.TextListe[i].Name == "StatistikAuswTeam"  || 
                        my_Stats.TextListe[i].Name == "StatistikHeimTore"  || 
                        my_Stats.TextListe[i].Name == "StatistikAuswTore")
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 20.0f));
                    }

                    if (my_Stats.TextListe[i].Name == "StatistikBallbesitz" || 
                        my_Stats.TextListe[i].Name == "StatistikSchüsse"    || 
                        my_Stats.TextListe[i].Name == "StatistikPasse")
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 18.0f));
                    }
                }

                // Main fonts also match 1024x768: 14 base, and 18 for the status, buffering and
                // end texts.
                for (int i = 0; i < this.my_Main.TextListe.Count; i++)
                {
                    my_Main.TextListe[i].Groese(new Font("Tahoma", 14.0f));
                    
                    if (this.my_Main.TextListe[i].Name == "Statusanzeige" ||
                        this.my_Main.TextListe[i].Name == "Buffering"     ||
                        this.my_Main.TextListe[i].Name == "Endsay")
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 18.0f));
                    }

                    // Teamanzeige ends at 10 points.
                    if (this.my_Main.TextListe[i].Name == "Teamanzeige")
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 10.0f));
                    }
                }
                #endregion // Fonts
        }

        /// <summary>
        /// Writes the 1280x1024 text coordinates to Variablen. It has no height check, so any
        /// direct call overwrites the coordinates regardless of the current window.
        /// </summary>
        private void F1280x1024Posis()
        {

            // Player lists start at y 500, in the section below the strip at 424. The home column
            // is at x 400 and the away column at 705, left and right of the centre x 640. The
            // tenth player line lands at y 650 and each formation header at 470.
            Variablen.us_statHeimSpieler_x     = 400;
            Variablen.us_statHeimSpieler_y     = 500;
            Variablen.us_statAuswSpieler_x     = 705;
            Variablen.us_statAuswSpieler_y     = 500;
            Variablen.us_statAuswTeam_x        = 675;
            Variablen.us_statAuswTeam_y        = 200;
            Variablen.us_statHeimTeam_x        = 400;
            Variablen.us_statHeimTeam_y        = 200;
            // Goal counts at x 610 and 650 sit 40 px apart around the centre strip 639..641, on
            // the same y 200 as the team names.
            Variablen.us_statTorHeim_x         = 610;
            Variablen.us_statTorHeim_y         = 200;
            Variablen.us_statTorAusw_x         = 650;
            Variablen.us_statTorAusw_y         = 200;

            // Margin Top / Left
            Variablen.us_zeit_x     = 0;
            Variablen.us_zeit_y     = 0;

            // Camera and spectator share x 1100, and the spectator line is 16 px lower.
            Variablen.us_cam_x      = 1100;
            Variablen.us_cam_y      = 0;

            Variablen.us_spec_x     = 1100;
            Variablen.us_spec_y     = 16;

            Variablen.us_toranz_x   = 0;
            // The goal display is 18 px from the top here, 2 more than at the other resolutions.
            // This also moves Teamanzeige to (70, 35), since InitialFonts places it at toranz_x +
            // 70, toranz_y + 17.
            Variablen.us_toranz_y   = 18;

            // Shared by Status, Buffering and Endsay. The point (475, 525) falls below the
            // horizontal strip at 424, inside the lower section rather than between the strips.
            Variablen.us_status_x   = 475;
            Variablen.us_status_y   = 525;

        }

#endregion // 1280x1024

#region 640x480
        /// <summary>
        /// Builds the 640x480 panel and fonts. The panel spans x 160..480 (320 px, centred in 640)
        /// and y 50..430, with centre strips at x 319..321 and horizontal strips at y 125 and 200.
        /// </summary>
        private void F640x480Fonts()
        {
            // Repeats the height check, so at any height other than 480 the method does nothing.
            if (Variablen.us_winHeight == 480)
            {
                #region g_StatsForm
                // Both triangles share the diagonal from (160,50) to (480,430).
                g_StatsForm = new CustomVertex.TransformedTextured[6];

                // first triangle
                g_StatsForm[0].Position = new Vector4( 160.0f, 50.0f, 0.0f, 1.0f);
                g_StatsForm[0].Tu       = 0.0f;
                g_StatsForm[0].Tv       = 0.0f;

                g_StatsForm[1].Position = new Vector4(480.0f, 430.0f, 0.0f, 1.0f);
                g_StatsForm[1].Tu       = 1.0f;
                g_StatsForm[1].Tv       = 1.0f;

                g_StatsForm[2].Position = new Vector4(160.0f, 430.0f, 0.0f, 1.0f);
                g_StatsForm[2].Tu       = 0.0f;
                g_StatsForm[2].Tv       = 1.0f;

                // second triangle
                g_StatsForm[3].Position = new Vector4(480.0f, 430.0f, 0.0f, 1.0f);
                g_StatsForm[3].Tu       = 1.0f;
                g_StatsForm[3].Tv       = 1.0f;

                g_StatsForm[4].Position = new Vector4(160.0f, 50.0f, 0.0f, 1.0f);
                g_StatsForm[4].Tu       = 0.0f;
                g_StatsForm[4].Tv       = 0.0f;

                g_StatsForm[5].Position = new Vector4(480.0f, 50.0f, 0.0f, 1.0f);
                g_StatsForm[5].Tu       = 1.0f;
                g_StatsForm[5].Tv       = 0.0f;
#endregion
                #region g_StatsSplitt
                // Vertical centre strip from y 200 to the panel bottom at 430.
                g_StatsSplittH1 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittH1[0].Position = new Vector4(319.0f, 200.0f, 0.0f, 0.0f);
                g_StatsSplittH1[0].Tu = 0.0f;
                g_StatsSplittH1[0].Tv = 0.0f;

                g_StatsSplittH1[1].Position = new Vector4(321.0f, 430.0f, 0.0f, 0.0f);
                g_StatsSplittH1[1].Tu = 1.0f;
                g_StatsSplittH1[1].Tv = 1.0f;

                g_StatsSplittH1[2].Position = new Vector4(319.0f, 430.0f, 0.0f, 0.0f);
                g_StatsSplittH1[2].Tu = 0.0f;
                g_StatsSplittH1[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittH1[3].Position = new Vector4(321.0f, 430.0f, 0.0f, 0.0f);
                g_StatsSplittH1[3].Tu = 1.0f;
                g_StatsSplittH1[3].Tv = 1.0f;

                g_StatsSplittH1[4].Position = new Vector4(319.0f, 200.0f, 0.0f, 0.0f);
                g_StatsSplittH1[4].Tu = 0.0f;
                g_StatsSplittH1[4].Tv = 0.0f;

                g_StatsSplittH1[5].Position = new Vector4(321.0f, 200.0f, 0.0f, 0.0f);
                g_StatsSplittH1[5].Tu = 1.0f;
                g_StatsSplittH1[5].Tv = 0.0f;

                // Vertical centre strip from the panel top at 50 down to 125.
                g_StatsSplittH2 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittH2[0].Position = new Vector4(319.0f, 50.0f, 0.0f, 0.0f);
                g_StatsSplittH2[0].Tu = 0.0f;
                g_StatsSplittH2[0].Tv = 0.0f;

                g_StatsSplittH2[1].Position = new Vector4(321.0f, 125.0f, 0.0f, 0.0f);
                g_StatsSplittH2[1].Tu = 1.0f;
                g_StatsSplittH2[1].Tv = 1.0f;

                g_StatsSplittH2[2].Position = new Vector4(319.0f, 125.0f, 0.0f, 0.0f);
                g_StatsSplittH2[2].Tu = 0.0f;
                g_StatsSplittH2[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittH2[3].Position = new Vector4(321.0f, 125.0f, 0.0f, 0.0f);
                g_StatsSplittH2[3].Tu = 1.0f;
                g_StatsSplittH2[3].Tv = 1.0f;

                g_StatsSplittH2[4].Position = new Vector4(319.0f, 50.0f, 0.0f, 0.0f);
                g_StatsSplittH2[4].Tu = 0.0f;
                g_StatsSplittH2[4].Tv = 0.0f;

                g_StatsSplittH2[5].Position = new Vector4(321.0f, 50.0f, 0.0f, 0.0f);
                g_StatsSplittH2[5].Tu = 1.0f;
                g_StatsSplittH2[5].Tv = 0.0f;

                // Horizontal strip y 200..203 across x 160..480.
                g_StatsSplittV1 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittV1[0].Position = new Vector4(160.0f, 200.0f, 0.0f, 0.0f);
                g_StatsSplittV1[0].Tu = 0.0f;
                g_StatsSplittV1[0].Tv = 0.0f;

                g_StatsSplittV1[1].Position = new Vector4(480.0f, 203.0f, 0.0f, 0.0f);
                g_StatsSplittV1[1].Tu = 1.0f;
                g_StatsSplittV1[1].Tv = 1.0f;

                g_StatsSplittV1[2].Position = new Vector4(160.0f, 203.0f, 0.0f, 0.0f);
                g_StatsSplittV1[2].Tu = 0.0f;
                g_StatsSplittV1[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittV1[3].Position = new Vector4(480.0f, 203.0f, 0.0f, 0.0f);
                g_StatsSplittV1[3].Tu = 1.0f;
                g_StatsSplittV1[3].Tv = 1.0f;

                g_StatsSplittV1[4].Position = new Vector4(160.0f, 200.0f, 0.0f, 0.0f);
                g_StatsSplittV1[4].Tu = 0.0f;
                g_StatsSplittV1[4].Tv = 0.0f;

                g_StatsSplittV1[5].Position = new Vector4(480.0f, 200.0f, 0.0f, 0.0f);
                g_StatsSplittV1[5].Tu = 1.0f;
                g_StatsSplittV1[5].Tv = 0.0f;

                // Horizontal strip y 125..128. The band from 128 to 200 has no centre strip.
                g_StatsSplittV2 = new CustomVertex.TransformedTextured[6];
                // first triangle
                g_StatsSplittV2[0].Position = new Vector4(160.0f, 125.0f, 0.0f, 0.0f);
                g_StatsSplittV2[0].Tu = 0.0f;
                g_StatsSplittV2[0].Tv = 0.0f;

                g_StatsSplittV2[1].Position = new Vector4(480.0f, 128.0f, 0.0f, 0.0f);
                g_StatsSplittV2[1].Tu = 1.0f;
                g_StatsSplittV2[1].Tv = 1.0f;

                g_StatsSplittV2[2].Position = new Vector4(160.0f, 128.0f, 0.0f, 0.0f);
                g_StatsSplittV2[2].Tu = 0.0f;
                g_StatsSplittV2[2].Tv = 1.0f;

                // second triangle
                g_StatsSplittV2[3].Position = new Vector4(480.0f, 128.0f, 0.0f, 0.0f);
                g_StatsSplittV2[3].Tu = 1.0f;
                g_StatsSplittV2[3].Tv = 1.0f;

                g_StatsSplittV2[4].Position = new Vector4(160.0f, 125.0f, 0.0f, 0.0f);
                g_StatsSplittV2[4].Tu = 0.0f;
                g_StatsSplittV2[4].Tv = 0.0f;

                g_StatsSplittV2[5].Position = new Vector4(480.0f, 125.0f, 0.0f, 0.0f);
                g_StatsSplittV2[5].Tu = 1.0f;
                g_StatsSplittV2[5].Tv = 0.0f;
#endregion // g_StatsSplitt
                #region Fonts
                // This resolution uses smaller sizes: stats base 12, team names and goals 16, and
                // shots, possession and passes 14.
                for (int i = 0; i < this.my_Stats.TextListe.Count; i++)
                {
                    this.my_Stats.TextListe[i].Groese(new Font("Tahoma", 12.0f));

                    if (my_Stats.TextListe[i].Name == "StatistikHeimTeam"  ||
                        my_Stats.TextListe[i].Name == "StatistikAuswTeam"  || 
                        my_Stats.TextListe[i].Name == "StatistikHeimTore"  || 
                        my_Stats.TextListe[i].Name == "StatistikAuswTore")
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 16.0f));
                    }

                    if (my_Stats.TextListe[i].Name == "StatistikBallbesitz" || 
                        my_Stats.TextListe[i].Name == "StatistikSchüsse"    || 
                        my_Stats.TextListe[i].Name == "StatistikPasse")
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 14.0f));
                    }
                }

                // Main base 10, and 14 for the three status-position texts.
                for (int i = 0; i < this.my_Main.TextListe.Count; i++)
                {
                    this.my_Main.TextListe[i].Groese(new Font("Tahoma", 10.0f));

                    if (this.my_Main.TextListe[i].Name == "Statusanzeige" ||
                        this.my_Main.TextListe[i].Name == "Buffering"     ||
                        this.my_Main.TextListe[i].Name == "Endsay")
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 14.0f));
                    }

                    // Teamanzeige gets 8 points, the only resolution where it is smaller than 10.
                    if (this.my_Main.TextListe[i].Name == "Teamanzeige")
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 8.0f));
                    }

                }
                #endregion // Fonts
            }
        }

        /// <summary>
        /// Writes the 640x480 coordinates to Variablen. Its own height check means a call at
        /// another height changes nothing.
        /// </summary>
        private void F640x480Posis()
        {
            if (Variablen.us_winHeight == 480)
            {
                Variablen.us_statHeimSpieler_x     = 180;
                Variablen.us_statHeimSpieler_y     = 245;
                Variablen.us_statAuswSpieler_x     = 340;
                Variablen.us_statAuswSpieler_y     = 245;
                Variablen.us_statAuswTeam_x        = 360;
                Variablen.us_statAuswTeam_y        = 75;
                Variablen.us_statHeimTeam_x        = 180;
                Variablen.us_statHeimTeam_y        = 75;
                // Goal counts at x 300 and 327 sit 27 px apart around the centre strip, on the
                // team-name row y 75 inside the top band 50..125.
                Variablen.us_statTorHeim_x         = 300;
                Variablen.us_statTorHeim_y         = 75;
                Variablen.us_statTorAusw_x         = 327;
                Variablen.us_statTorAusw_y         = 75;
                // Mitte der Textausgabe auf dem Bildschirm
                // Margin Top
                Variablen.us_zeit_x     = 0;
                Variablen.us_zeit_y     = 0;

                // Mitte von rechts
                Variablen.us_cam_x      = 400;
                // Camera and spectator share x 400 at this resolution.
                Variablen.us_cam_y      = 0;

                // Mitte von rechts
                Variablen.us_spec_x     = 400;
                Variablen.us_spec_y     = 16;

                // Margin Top / Left
                Variablen.us_toranz_x   = 0;
                Variablen.us_toranz_y   = 16;

                // Mitte
                Variablen.us_status_x   = 150;
                // The status-position texts sit at (150, 275), below the strip at 200 and so
                // inside the lower section.
                Variablen.us_status_y   = 275;
            }
        }

        #endregion // 640x480
#region 800x600
        /// <summary>
        /// Builds the 800x600 panel and fonts. The panel spans x 200..600 (400 px, centred in 800)
        /// and y 100..500, with centre strips at x 399..401 and horizontal strips at y 175 and 250.
        /// </summary>
        private void F800x600Fonts()
            {
                // Repeats the height check, so at any height other than 600 nothing changes.
                if(Variablen.us_winHeight == 600)
                {
#region g_StatsForm
                    // Both triangles share the diagonal from (200,100) to (600,500).
                    g_StatsForm = new CustomVertex.TransformedTextured[6];
                    
                    // first triangle
                    g_StatsForm[0].Position  = new Vector4(200.0f, 100.0f, 0.0f, 1.0f);
                    g_StatsForm[0].Tu        = 0.0f;
                    g_StatsForm[0].Tv        = 0.0f;
                    	    
                    g_StatsForm[1].Position  = new Vector4(600.0f, 500.0f, 0.0f, 1.0f);
                    g_StatsForm[1].Tu        = 1.0f;
                    g_StatsForm[1].Tv        = 1.0f;
                    	    
                    g_StatsForm[2].Position  = new Vector4(200.0f, 500.0f, 0.0f, 1.0f);
                    g_StatsForm[2].Tu        = 0.0f;
                    g_StatsForm[2].Tv        = 1.0f;

                    // second triangle
                    g_StatsForm[3].Position  = new Vector4(600.0f, 500.0f, 0.0f, 1.0f);
                    g_StatsForm[3].Tu        = 1.0f;
                    g_StatsForm[3].Tv        = 1.0f;
                    	    
                    g_StatsForm[4].Position  = new Vector4(200.0f, 100.0f, 0.0f, 1.0f);
                    g_StatsForm[4].Tu        = 0.0f;
                    g_StatsForm[4].Tv        = 0.0f;
                    	    
                    g_StatsForm[5].Position  = new Vector4(600.0f, 100.0f, 0.0f, 1.0f);
                    g_StatsForm[5].Tu        = 1.0f;
                    g_StatsForm[5].Tv        = 0.0f;
#endregion
#region g_StatsSplitt
                    // Vertical centre strip from y 250 to the panel bottom at 500.
                    g_StatsSplittH1 = new CustomVertex.TransformedTextured[6];
                    // first triangle
                    g_StatsSplittH1[0].Position = new Vector4(399.0f, 250.0f, 0.0f, 0.0f);
                    g_StatsSplittH1[0].Tu       = 0.0f;
                    g_StatsSplittH1[0].Tv       = 0.0f;
                    						     
                    g_StatsSplittH1[1].Position = new Vector4(401.0f, 500.0f, 0.0f, 0.0f);
                    g_StatsSplittH1[1].Tu       = 1.0f;
                    g_StatsSplittH1[1].Tv       = 1.0f;
                    					 	     
                    g_StatsSplittH1[2].Position = new Vector4(399.0f, 500.0f, 0.0f, 0.0f);
                    g_StatsSplittH1[2].Tu       = 0.0f;
                    g_StatsSplittH1[2].Tv       = 1.0f;
                    					 	     
                    // second triangle           
                    g_StatsSplittH1[3].Position = new Vector4(401.0f, 500.0f, 0.0f, 0.0f);
                    g_StatsSplittH1[3].Tu       = 1.0f;
                    g_StatsSplittH1[3].Tv       = 1.0f;
                    					 	     
                    g_StatsSplittH1[4].Position = new Vector4(399.0f, 250.0f, 0.0f, 0.0f);
                    g_StatsSplittH1[4].Tu       = 0.0f;
                    g_StatsSplittH1[4].Tv       = 0.0f;
                    					 	     
                    g_StatsSplittH1[5].Position = new Vector4(401.0f, 250.0f, 0.0f, 0.0f);
                    g_StatsSplittH1[5].Tu       = 1.0f;
                    g_StatsSplittH1[5].Tv       = 0.0f;
                    
                    // Vertical centre strip from the panel top at 100 down to 175.
                    g_StatsSplittH2 = new CustomVertex.TransformedTextured[6];
                    // first triangle
                    g_StatsSplittH2[0].Position = new Vector4(399.0f, 100.0f, 0.0f, 0.0f);
                    g_StatsSplittH2[0].Tu       = 0.0f;
                    g_StatsSplittH2[0].Tv       = 0.0f;
                    					         
                    g_StatsSplittH2[1].Position = new Vector4(401.0f, 175.0f, 0.0f, 0.0f);
                    g_StatsSplittH2[1].Tu       = 1.0f;
                    g_StatsSplittH2[1].Tv       = 1.0f;
                    					     	     
                    g_StatsSplittH2[2].Position = new Vector4(399.0f, 175.0f, 0.0f, 0.0f);
                    g_StatsSplittH2[2].Tu       = 0.0f;
                    g_StatsSplittH2[2].Tv       = 1.0f;
                    					     	     
                    // second triangle           
                    g_StatsSplittH2[3].Position = new Vector4(401.0f, 175.0f, 0.0f, 0.0f);
                    g_StatsSplittH2[3].Tu       = 1.0f;
                    g_StatsSplittH2[3].Tv       = 1.0f;
                    					     	     
                    g_StatsSplittH2[4].Position = new Vector4(399.0f, 100.0f, 0.0f, 0.0f);
                    g_StatsSplittH2[4].Tu       = 0.0f;
                    g_StatsSplittH2[4].Tv       = 0.0f;
                    					     	     
                    g_StatsSplittH2[5].Position = new Vector4(401.0f, 100.0f, 0.0f, 0.0f);
                    g_StatsSplittH2[5].Tu       = 1.0f;
                    g_StatsSplittH2[5].Tv       = 0.0f;
                    					     
                    // Horizontal strip y 250..253 across x 200..600.
                    g_StatsSplittV1 = new CustomVertex.TransformedTextured[6];
                    // first triangle
                    g_StatsSplittV1[0].Position = new Vector4(200.0f, 250.0f, 0.0f, 0.0f);
                    g_StatsSplittV1[0].Tu       = 0.0f;
                    g_StatsSplittV1[0].Tv       = 0.0f;
                    					 	     
                    g_StatsSplittV1[1].Position = new Vector4(600.0f, 253.0f, 0.0f, 0.0f);
                    g_StatsSplittV1[1].Tu       = 1.0f;
                    g_StatsSplittV1[1].Tv       = 1.0f;
                    					         
                    g_StatsSplittV1[2].Position = new Vector4(200.0f, 253.0f, 0.0f, 0.0f);
                    g_StatsSplittV1[2].Tu       = 0.0f;
                    g_StatsSplittV1[2].Tv       = 1.0f;
                    					         
                    // second triangle           
                    g_StatsSplittV1[3].Position = new Vector4(600.0f, 253.0f, 0.0f, 0.0f);
                    g_StatsSplittV1[3].Tu       = 1.0f;
                    g_StatsSplittV1[3].Tv       = 1.0f;
                    					 	     
                    g_StatsSplittV1[4].Position = new Vector4(200.0f, 250.0f, 0.0f, 0.0f);
                    g_StatsSplittV1[4].Tu       = 0.0f;
                    g_StatsSplittV1[4].Tv       = 0.0f;
                    					 	     
                    g_StatsSplittV1[5].Position = new Vector4(600.0f, 250.0f, 0.0f, 0.0f);
                    g_StatsSplittV1[5].Tu       = 1.0f;
                    g_StatsSplittV1[5].Tv       = 0.0f;
                    
                    // Horizontal strip y 175..178. Between 178 and 250 no centre strip is drawn.
                    g_StatsSplittV2 = new CustomVertex.TransformedTextured[6];
                    // first triangle
                    g_StatsSplittV2[0].Position = new Vector4(200.0f, 175.0f, 0.0f, 0.0f);
                    g_StatsSplittV2[0].Tu       = 0.0f;
                    g_StatsSplittV2[0].Tv       = 0.0f;
                    					         
                    g_StatsSplittV2[1].Position = new Vector4(600.0f, 178.0f, 0.0f, 0.0f);
                    g_StatsSplittV2[1].Tu       = 1.0f;
                    g_StatsSplittV2[1].Tv       = 1.0f;
                    					         
                    g_StatsSplittV2[2].Position = new Vector4(200.0f, 178.0f, 0.0f, 0.0f);
                    g_StatsSplittV2[2].Tu       = 0.0f;
                    g_StatsSplittV2[2].Tv       = 1.0f;
                    					         
                    // second triangle           
                    g_StatsSplittV2[3].Position = new Vector4(600.0f, 178.0f, 0.0f, 0.0f);
                    g_StatsSplittV2[3].Tu       = 1.0f;
                    g_StatsSplittV2[3].Tv       = 1.0f;
                    					     	     
                    g_StatsSplittV2[4].Position = new Vector4(200.0f, 175.0f, 0.0f, 0.0f);
                    g_StatsSplittV2[4].Tu       = 0.0f;
                    g_StatsSplittV2[4].Tv       = 0.0f;
                    					     	     
                    g_StatsSplittV2[5].Position = new Vector4(600.0f, 175.0f, 0.0f, 0.0f);
                    g_StatsSplittV2[5].Tu       = 1.0f;
                    g_StatsSplittV2[5].Tv       = 0.0f;
#endregion
#region Fonts
                    // Stats base 12, team names and goals 18, and shots, possession and passes 14.
                    for (int i = 0; i < this.my_Stats.TextListe.Count; i++)
                    {
                        my_Stats.TextListe[i].Groese(new Font("Tahoma", 12.0f));

                        if(my_Stats.TextListe[i].Name == "StatistikHeimTeam"  ||
                            my_Stats.TextListe[i].Name == "StatistikAuswTeam"  || 
                            my_Stats.TextListe[i].Name == "StatistikHeimTore"  || 
                            my_Stats.TextListe[i].Name == "StatistikAuswTore")
                        {
                            my_Stats.TextListe[i].Groese(new Font("Tahoma", 18.0f));
                        }

                        if(my_Stats.TextListe[i].Name == "StatistikBallbesitz" || 
                            my_Stats.TextListe[i].Name == "StatistikSchüsse"    || 
                            my_Stats.TextListe[i].Name == "StatistikPasse")
                        {
                            my_Stats.TextListe[i].Groese(new Font("Tahoma", 14.0f));
                        }
                    }

                    // Main base 10, and 14 for the three status-position texts.
                    for (int i = 0; i < this.my_Main.TextListe.Count; i++)
                    {
                        this.my_Main.TextListe[i].Groese(new Font("Tahoma", 10.0f));
                        
                        if(this.my_Main.TextListe[i].Name == "Statusanzeige" ||
                            this.my_Main.TextListe[i].Name == "Buffering"     ||
                            this.my_Main.TextListe[i].Name == "Endsay")
                        {
                            this.my_Main.TextListe[i].Groese(new Font("Tahoma", 14.0f));
                        }

                        // Teamanzeige is set to 10, the same as the base here, so this branch
                        // keeps the size the base line already gave it.
                        if(this.my_Main.TextListe[i].Name == "Teamanzeige")
                        {
                            this.my_Main.TextListe[i].Groese(new Font("Tahoma", 10.0f));
                        }
                    }
#endregion

                }
            }

            /// <summary>
            /// Has no height check of its own. Of the four position methods, only the 640x480 one
            /// checks the height internally.
            /// </summary>
            private void F800x600Posis()
            {

                // Heim Stats Player - Coordinates for Screen Output 
                Variablen.us_statHeimSpieler_x = 250;
                // The home column is at x 250 and the away column at 450, each 150 from the centre
                // 400. Both lists start at y 285, below the strip at 250, with Heimspieler1 at 300
                // and the tenth line at 435.
                Variablen.us_statHeimSpieler_y = 285;

                // Away Stats Player - Coordinates for Screen Output 
                Variablen.us_statAuswSpieler_x = 450;
                Variablen.us_statAuswSpieler_y = 285;

                // Away Stats Team - Coordinates for Screen Output
                Variablen.us_statAuswTeam_x    = 450;
                Variablen.us_statAuswTeam_y    = 125;

                // Heim Stats Team - Coordinates for Screen Output
                Variablen.us_statHeimTeam_x    = 250;
                Variablen.us_statHeimTeam_y    = 125;

                // Heim Stats Tore - Coordinates for Screen Output
                Variablen.us_statTorHeim_x     = 380;
                // Goal counts at x 380 and 405 sit 25 px apart around the centre strip, on the
                // team-name row y 125 inside the top band 100..175.
                Variablen.us_statTorHeim_y     = 125;

                // Away Stats Tore - Coordinates for Screen Output
                Variablen.us_statTorAusw_x     = 405;
                Variablen.us_statTorAusw_y     = 125;

                // Mitte der Textausgabe auf dem Bildschirm
                // Margin Top
                Variablen.us_zeit_x     = 0;
                Variablen.us_zeit_y     = 0;

                // Mitte von rechts
                Variablen.us_cam_x      = 650;
                // Camera and spectator share x 650.
                Variablen.us_cam_y      = 0;

                // Mitte von rechts
                Variablen.us_spec_x     = 650;
                Variablen.us_spec_y     = 16;

                // Margin Top / Left
                Variablen.us_toranz_x   = 0;
                Variablen.us_toranz_y   = 16;

                // Mitte
                Variablen.us_status_x   = 200;
                // The status-position texts sit at (200, 275), below the strip at 250.
                Variablen.us_status_y   = 275;
            }
        #endregion // 800x600

#endregion // Font, Texture and Stats-Box Definition
#region All Resolutions

        //***********************************************
        //***********************************************
        //***********************************************
                    // Plaziert die Schriftarten etc auf den Bildschirm
        //***********************************************
        //***********************************************
        //***********************************************

        private void InitialFonts()
        {
            // Name des Fonts - Positions-X - Positions-Y - FontTyp - FontGroese - FontFarbe
            //Zeit Ausgabe
            my_Main.TextHinzufügen(new HudText("Zeitanzeige", Variablen.us_zeit_x, Variablen.us_zeit_y, new Font("Tahoma", 10.0f), Color.White));
            // Tore Ausgabe
            my_Main.TextHinzufügen(new HudText("Toranzeige", Variablen.us_toranz_x, Variablen.us_toranz_y, new Font("Tahoma", 10.0f), Color.White));
            // Statusanzeige
            my_Main.TextHinzufügen(new HudText("Statusanzeige", Variablen.us_status_x, Variablen.us_status_y, new Font("Tahoma", 10.0f), Color.White));
            // Kamera Ausgabe
            my_Main.TextHinzufügen(new HudText("Camanzeige", Variablen.us_cam_x, Variablen.us_cam_y, new Font("Tahoma", 10.0f), Color.White));
            // Ausgabe um den anfänglichen Ladevorgang zu visualisieren
            my_Main.TextHinzufügen(new HudText("Buffering", Variablen.us_status_x, Variablen.us_status_y, new Font("Tahoma", 10.0f), Color.White));
            // Text für das Ende des Spieles
            my_Main.TextHinzufügen(new HudText("Endsay", Variablen.us_status_x, Variablen.us_status_y, new Font("Tahoma", 10.0f), Color.White));
            // Zuschauer
            my_Main.TextHinzufügen(new HudText("Zuschaueranzeige", Variablen.us_spec_x, Variablen.us_spec_y, new Font("Tahoma", 10.0f), Color.White));
            // Team A vs. Team B
            my_Main.TextHinzufügen(new HudText("Teamanzeige", Variablen.us_toranz_x + 70, Variablen.us_toranz_y + 17, new Font("Tahoma", 10.0f), Color.White));


            // Mannschaft Heim
            my_Stats.TextHinzufügen(new HudText("StatistikHeimTeam",  Variablen.us_statHeimTeam_x, Variablen.us_statHeimTeam_y, new Font("Tahoma", 10.0f), Color.Blue));
            // Tore Heimmannschaft
            my_Stats.TextHinzufügen(new HudText("StatistikHeimTore",  Variablen.us_statTorHeim_x, Variablen.us_statTorHeim_y, new Font("Tahoma", 10.0f), Color.Blue));
            // Mannschaft Auswärts
            my_Stats.TextHinzufügen(new HudText("StatistikAuswTeam",  Variablen.us_statAuswTeam_x, Variablen.us_statAuswTeam_y, new Font("Tahoma", 10.0f), Color.Red));
            // Tore Aueswärtsmannschaft
            my_Stats.TextHinzufügen(new HudText("StatistikAuswTore",  Variablen.us_statTorAusw_x, Variablen.us_statTorAusw_y, new Font("Tahoma", 10.0f), Color.Red));

            // Schusswerte Anzahl 
            my_Stats.TextHinzufügen(new HudText("StatistikSchüsse",  Variablen.us_statSchüsse_x, Variablen.us_statSchüsse_y, new Font("Tahoma", 10.0f), Color.White));
            // Ballbesitz in %
            my_Stats.TextHinzufügen(new HudText("StatistikBallbesitz", Variablen.us_statBallbesitz_x, Variablen.us_statBallbesitz_y, new Font("Tahoma", 10.0f), Color.White));
            // Anzahl Pässe
            my_Stats.TextHinzufügen(new HudText("StatistikPasse",      Variablen.us_statPass_x, Variablen.us_statPass_y, new Font("Tahoma", 10.0f), Color.White));

            // Daten für die Spielerauflistung
            my_Stats.TextHinzufügen(new HudText("HeimFormation",   Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y - 30, new Font("Tahoma", 10.0f), Color.Blue));
            // Formation headers sit 30 px above the first line of each player column. At 1024x768
            // the home header lands at (320, 385) and the away header at (580, 385).
            my_Stats.TextHinzufügen(new HudText("AuswFormation",   Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y - 30, new Font("Tahoma", 10.0f), Color.Red));

            // HeimTeam
            my_Stats.TextHinzufügen(new HudText("HeimKeeper",      Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y, new Font("Tahoma", 10.0f), Color.Blue));
            // The keeper line and ten player lines form a column at 15 px steps, so player n sits
            // at base y + 15n. At 800x600 Heimspieler1 is at y 300 and Heimspieler10 at 435.
            my_Stats.TextHinzufügen(new HudText("Heimspieler1",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 15, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler2",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 30, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler3",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 45, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler4",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 60, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler5",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 75, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler6",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 90, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler7",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 105, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler8",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 120, new Font("Tahoma", 10.0f), Color.Blue));
            my_Stats.TextHinzufügen(new HudText("Heimspieler9",    Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 135, new Font("Tahoma", 10.0f), Color.Blue));
            // Changing the step or the count here means rechecking the panel height. At 640x480
            // the last line at 395 is already within 35 px of the panel bottom at 430.
            my_Stats.TextHinzufügen(new HudText("Heimspieler10",   Variablen.us_statHeimSpieler_x, Variablen.us_statHeimSpieler_y + 150, new Font("Tahoma", 10.0f), Color.Blue));

            // Auswärts Team
            my_Stats.TextHinzufügen(new HudText("AuswKeeper",      Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y, new Font("Tahoma", 10.0f), Color.Red));
            // The away column mirrors the home one at us_statAuswSpieler_x with the same y steps,
            // drawn in red instead of blue.
            my_Stats.TextHinzufügen(new HudText("Auswspieler1",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 15, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler2",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 30, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler3",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 45, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler4",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 60, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler5",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 75, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler6",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 90, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler7",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 105, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler8",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 120, new Font("Tahoma", 10.0f), Color.Red));
            my_Stats.TextHinzufügen(new HudText("Auswspieler9",    Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 135, new Font("Tahoma", 10.0f), Color.Red));
            // None of these player or formation entries match the font loops' name checks. At the
            // four handled heights they therefore keep the resolution's stats base size of 12 or
            // 14 points.
            my_Stats.TextHinzufügen(new HudText("Auswspieler10",   Variablen.us_statAuswSpieler_x, Variablen.us_statAuswSpieler_y + 150, new Font("Tahoma", 10.0f), Color.Red));
        }
#endregion // All Resolutions
#region Render-Methodes

            //***********************************************
            //***********************************************
            //***********************************************
                    // Render TextListen
            //***********************************************
            //***********************************************
            //***********************************************

        // Ausgabe für den Zentralen Textbereich unter Render(Text)

        public void RenderMain()
        {
            // Index 0 is Zeitanzeige, the first text InitialFonts adds. The shown string is the
            // prefix s_Zeit followed by the minutes and seconds joined by a colon.
            my_Main.TextListe[0].Render(Variablen.s_Zeit + Variablen.s_ZeitMin + ":" + Variablen.s_ZeitSek);
            // Index 1 is Toranzeige. The score is home goals, a colon and away goals placed
            // between s_Stand1 and s_Stand2, so 2 and 1 give 2:1.
            my_Main.TextListe[1].Render(Variablen.s_Stand1 + Variablen.i_HTore + ":" + Variablen.i_ATore + Variablen.s_Stand2);
            // Index 7 is Teamanzeige, the eighth add in InitialFonts; entries 2 to 6 (status,
            // camera, buffering, end and spectator texts) are not drawn here. Inserting a new main
            // text earlier in InitialFonts shifts these indexes.
            my_Main.TextListe[7].Render(Variablen.s_HeimMannschaft + " vs. " + Variablen.s_AuswMannschaft);
        }
#endregion // Render-Methodes
    }
}
