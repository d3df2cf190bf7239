/*
 * Holds the program's shared state as public static fields: database command, connection and
 * reader, team names and line-ups, pitch coordinates of the 22 players and the ball, goal counters
 * and time, display texts, and screen positions for text and statistics. Any class can read or
 * write these values, and every reader sees a change at once; Players, for example, copies the
 * player coordinates into its figures on each frame. All fields are set up when the class is first
 * touched, including s_AppPath.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.OleDb;

namespace Viewer.Engine.Reading
{
    public class Variablen
    {
        /// <summary>
        /// Shared database objects, which stay null until some code assigns them; dbReader is set
        /// to null explicitly.
        /// </summary>
        public static OleDbCommand cmd;
        public static OleDbConnection Myconnection;
        public static string s_AufstellungHeim = "";
        public static string s_AufstellungAusw = "";
        public static string s_HeimMannschaft = "";
        public static string s_AuswMannschaft = "";
        public static string s_version = "1.0.0.1";
        /// <summary>
        /// Takes the executable's full path and removes the 10 characters of the last occurrence of
        /// Viewer.exe, leaving the folder with its trailing separator. Because this runs in the
        /// static initializer, it is evaluated the first time any Variablen member is used.
        /// </summary>
        public static string s_AppPath = Assembly.GetExecutingAssembly().Location.Remove
            (Assembly.GetExecutingAssembly().Location.LastIndexOf("Viewer.exe"), 10);

        public static string AuswTeam = "Away";

        public static OleDbDataReader dbReader = null;

        /// <summary>
        /// Default coordinates for the away keeper and players. Each away pair is the home pair
        /// with the same number reflected through the origin: ASpieler1 at (-1750, 1250) mirrors
        /// HSpieler1 at (1750, -1250), and the keepers sit at X -2880 and 2880 with Y 0.
        /// </summary>
        public static float f_AKeeperX      = -2880;
        public static float f_AKeeperY      = 0;
        public static float f_ASpieler10X   = -250;
        public static float f_ASpieler10Y   = -1000;
        public static float f_ASpieler1X    = -1750;
        public static float f_ASpieler1Y    = 1250;
        public static float f_ASpieler2X    = -2050;
        public static float f_ASpieler2Y    = 500;
        public static float f_ASpieler3X    = -2050;
        public static float f_ASpieler3Y    = -500;
        public static float f_ASpieler4X    = -1750;
        public static float f_ASpieler4Y    = -1250;
        public static float f_ASpieler5X    = -1000;
        public static float f_ASpieler5Y    = 1000;
        public static float f_ASpieler6X    = -1000;
        public static float f_ASpieler6Y    = 0;
        public static float f_ASpieler7X    = -1000;
        public static float f_ASpieler7Y    = -1000;
        public static float f_ASpieler8X    = -250;
        public static float f_ASpieler8Y    = 1000;
        public static float f_ASpieler9X    = -250;
        public static float f_ASpieler9Y    = 0;

        /// <summary>
        /// The ball starts at the origin in X and Y, with Z 50.
        /// </summary>
        public static float f_BallX = 0;
        public static float f_BallY = 0;
        public static float f_BallZ = 50;

        /// <summary>
        /// Home defaults; changing one of these without its away counterpart breaks the mirrored
        /// starting layout.
        /// </summary>
        public static float f_HKeeperX      = 2880;
        public static float f_HKeeperY      = 0;
        public static float f_HSpieler10X   = 250;
        public static float f_HSpieler10Y   = 1000;
        public static float f_HSpieler1X    = 1750;
        public static float f_HSpieler1Y    = -1250;
        public static float f_HSpieler2X    = 2050;
        public static float f_HSpieler2Y    = -500;
        public static float f_HSpieler3X    = 2050;
        public static float f_HSpieler3Y    = 500;
        public static float f_HSpieler4X    = 1750;
        public static float f_HSpieler4Y    = 1250;
        public static float f_HSpieler5X    = 1000;        
        public static float f_HSpieler5Y    = -1000;
        public static float f_HSpieler6X    = 1000;
        public static float f_HSpieler6Y    = 0;
        public static float f_HSpieler7X    = 1000;
        public static float f_HSpieler7Y    = 1000;
        public static float f_HSpieler8X    = 250;
        public static float f_HSpieler8Y    = -1000;
        public static float f_HSpieler9X    = 250;
        public static float f_HSpieler9Y    = 0;
            
        public static float f_reglerposi = 262;
                
        public static string HeimTeam = "Home";

        public static int i_ATore = 0;
        public static int i_AToreDavor = 0;        
        public static int i_HTore = 0;
        public static int i_HToreDavor = 0;
        public static int i_Zeit = 0;

        /// <summary>
        /// Fixed display strings; s_Stand1 ends with a space and s_Stand2 begins with one, so text
        /// placed between them is separated on both sides.
        /// </summary>
        public static string s_Cam          = "Standard Camera";
        public static string s_Kamera       = "Camera: ";
        public static string s_LiveCam      = "Live Camera";
        public static string s_Stand1       = "Score: Home ";
        public static string s_Stand2       = " Away";
        public static string s_StdCam       = "Standard Camera";
        public static string s_TeleCam      = "Tele Camera";
        public static string s_TorAusw      = "GOOOOOAAAAAAALLLLL!!! Away has finished!";
        public static string s_TorHeim      = "GOOOOOAAAAAAALLLLL!!! Home has finished!";
        public static string s_Zeit         = "Time: ";
        public static string s_ZeitMin      = "";
        public static string s_ZeitSek      = "";
     
        /// <summary>
        /// Screen coordinates are stored as ushort, so each must lie between 0 and 65535; the
        /// fields left at 0 stay at that value unless other code sets them.
        /// </summary>
        public static ushort us_cam_x   = 750;
        public static ushort us_cam_y   = 0;
        public static ushort us_spec_x  = 750;
        public static ushort us_spec_y  = 16;

        public static ushort us_statAuswSpieler_x   = 0;
        public static ushort us_statAuswSpieler_y   = 0;
        
        public static ushort us_statAuswTeam_x      = 0;
        public static ushort us_statAuswTeam_y      = 0;
        
        public static ushort us_statBallbesitz_x    = 545;
        public static ushort us_statBallbesitz_y    = 305;
        
        public static ushort us_statHeimSpieler_x   = 0;
        public static ushort us_statHeimSpieler_y   = 0;
        
        public static ushort us_statHeimTeam_x      = 0;
        public static ushort us_statHeimTeam_y      = 0;
        
        public static ushort us_statPass_x      = 555;
        public static ushort us_statPass_y      = 330;
        
        public static ushort us_statSchüsse_x   = 565;
        public static ushort us_statSchüsse_y   = 280;
        
        public static ushort us_statTorAusw_x   = 0;
        public static ushort us_statTorAusw_y   = 0;
        
        public static ushort us_statTorHeim_x   = 0;
        public static ushort us_statTorHeim_y   = 0;

        public static ushort us_status_x    = 275;
        public static ushort us_status_y    = 325;
        
        public static ushort us_toranz_x    = 0;
        public static ushort us_toranz_y    = 16;

        /// <summary>
        /// Stored window size of 1024 by 768.
        /// </summary>
        public static ushort us_winHeight   = 768;
        public static ushort us_winWidth    = 1024;

        public static ushort us_zeit_x      = 0;
        public static ushort us_zeit_y      = 0;
    }
}
