/*
 * Replays a recorded match from an Access database into the static fields of Variablen. The
 * constructor opens the shared connection, takes the team and formation IDs from the first row of
 * Spiel and passes them to Datenbank. It then opens a reader over Spielverlauf, sorted by Zeit, on
 * the same shared command. A background thread copies one row at a time into Variablen and pauses
 * between rows, so any code reading Variablen sees the match advance.
 */
using System;
using System.Data.OleDb;
using System.Threading;

namespace Viewer.Engine.Reading
{
    /// <summary>
    /// Liest das aufgezeichnete Spiel Zeile für Zeile in die Variablen
    /// </summary>
    public class Reader
    {
        /// <summary>
        /// Millisekunden zwischen zwei Zeilen
        /// </summary>
        public static int i_Readinterval = 100;
        /// <summary>
        /// Kept apart from Variablen.dbReader so the thread goes on reading Spielverlauf even if
        /// that shared field is later given another reader.
        /// </summary>
        private OleDbDataReader reader;

        /// <summary>
        /// Constructor: liest Mannschaften und Aufstellungen des Spiels und startet das Einlesen des Spielverlaufs
        /// </summary>
        public Reader()
        {
            // The file path is s_AppPath with the relative part appended directly, so s_AppPath
            // must end with a directory separator.
            Variablen.Myconnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Variablen.s_AppPath + "Data\\Database\\fifatvdata.mdb;");
            Variablen.Myconnection.Open();
            Variablen.cmd = Variablen.Myconnection.CreateCommand();
            Variablen.cmd.CommandText = "SELECT * FROM Spiel";
            Variablen.dbReader = Variablen.cmd.ExecuteReader();
            // Only the first row of Spiel is used. Its columns 1 to 4 hold the two team IDs and
            // the two formation IDs; column 0 is skipped.
            Variablen.dbReader.Read();
            int HeimTeamID = Convert.ToInt32(Variablen.dbReader.GetValue(1));
            int AuswTeamID = Convert.ToInt32(Variablen.dbReader.GetValue(2));
            int HeimFormationID = Convert.ToInt32(Variablen.dbReader.GetValue(3));
            int AuswFormationID = Convert.ToInt32(Variablen.dbReader.GetValue(4));
            Variablen.dbReader.Close();

            //die Aufstellungen benutzen das Command, das beim Lesen der Teams entsteht
            Datenbank myDatenbank = new Datenbank();
            myDatenbank.ReadHeimTeam(HeimTeamID);
            myDatenbank.ReadAuswTeam(AuswTeamID);
            myDatenbank.ReadHeimAufstellung(HeimFormationID);
            myDatenbank.ReadAuswAufstellung(AuswFormationID);

            Variablen.cmd.CommandText = "SELECT * FROM Spielverlauf ORDER BY Zeit";
            Variablen.dbReader = Variablen.cmd.ExecuteReader();
            reader = Variablen.dbReader;
            Thread myThread = new Thread(new ThreadStart(Einlesen));
            // As a background thread it does not keep the process alive once the foreground
            // threads end. The constructor returns at once while the replay runs.
            myThread.IsBackground = true;
            myThread.Start();
        }

        /// <summary>
        /// Übernimmt alle i_Readinterval Millisekunden eine Zeile des Spielverlaufs, bis keine mehr kommt
        /// </summary>
        private void Einlesen()
        {
            while (reader.Read())
            {
                Variablen.i_Zeit = (int)Wert(0);
                Variablen.s_ZeitMin = (Variablen.i_Zeit / 60).ToString("00");
                // Zeit is split by 60 into two-digit minutes and seconds: 125 gives 02 and 05.
                Variablen.s_ZeitSek = (Variablen.i_Zeit % 60).ToString("00");
                Variablen.i_HTore = (int)Wert(1);
                Variablen.i_ATore = (int)Wert(2);
                Variablen.f_BallX = Wert(3); Variablen.f_BallY = Wert(4); Variablen.f_BallZ = Wert(5);

                // Home keeper, then ten players, as X,Y pairs from column 6: player n's X is
                // column 6 + 2n, so player 3 comes from columns 12 and 13. The away side uses the
                // same layout from column 28.
                Variablen.f_HKeeperX = Wert(6); Variablen.f_HKeeperY = Wert(7);
                Variablen.f_HSpieler1X = Wert(8); Variablen.f_HSpieler1Y = Wert(9);
                Variablen.f_HSpieler2X = Wert(10); Variablen.f_HSpieler2Y = Wert(11);
                Variablen.f_HSpieler3X = Wert(12); Variablen.f_HSpieler3Y = Wert(13);
                Variablen.f_HSpieler4X = Wert(14); Variablen.f_HSpieler4Y = Wert(15);
                Variablen.f_HSpieler5X = Wert(16); Variablen.f_HSpieler5Y = Wert(17);
                Variablen.f_HSpieler6X = Wert(18); Variablen.f_HSpieler6Y = Wert(19);
                Variablen.f_HSpieler7X = Wert(20); Variablen.f_HSpieler7Y = Wert(21);
                Variablen.f_HSpieler8X = Wert(22); Variablen.f_HSpieler8Y = Wert(23);
                Variablen.f_HSpieler9X = Wert(24); Variablen.f_HSpieler9Y = Wert(25);
                Variablen.f_HSpieler10X = Wert(26); Variablen.f_HSpieler10Y = Wert(27);

                Variablen.f_AKeeperX = Wert(28); Variablen.f_AKeeperY = Wert(29);
                Variablen.f_ASpieler1X = Wert(30); Variablen.f_ASpieler1Y = Wert(31);
                Variablen.f_ASpieler2X = Wert(32); Variablen.f_ASpieler2Y = Wert(33);
                Variablen.f_ASpieler3X = Wert(34); Variablen.f_ASpieler3Y = Wert(35);
                Variablen.f_ASpieler4X = Wert(36); Variablen.f_ASpieler4Y = Wert(37);
                Variablen.f_ASpieler5X = Wert(38); Variablen.f_ASpieler5Y = Wert(39);
                Variablen.f_ASpieler6X = Wert(40); Variablen.f_ASpieler6Y = Wert(41);
                Variablen.f_ASpieler7X = Wert(42); Variablen.f_ASpieler7Y = Wert(43);
                Variablen.f_ASpieler8X = Wert(44); Variablen.f_ASpieler8Y = Wert(45);
                Variablen.f_ASpieler9X = Wert(46); Variablen.f_ASpieler9Y = Wert(47);
                Variablen.f_ASpieler10X = Wert(48); Variablen.f_ASpieler10Y = Wert(49);

                // Playback speed follows the row count, not the gaps between Zeit values: at 100
                // ms, ten rows are shown per second. The field is static and read on every pass,
                // so a change takes effect at the next row.
                Thread.Sleep(i_Readinterval);
            }
            // Only the reader is closed; the connection in Variablen stays open.
            reader.Close();
        }

        /// <summary>
        /// Wert einer Spalte der aktuellen Zeile
        /// </summary>
        /// <param name="Spalte">Index der Spalte</param>
        private float Wert(int Spalte)
        {
            return Convert.ToSingle(reader.GetValue(Spalte));
        }
    }
}
