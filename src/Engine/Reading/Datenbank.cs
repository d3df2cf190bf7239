/*
 * Reads team names and formation strings from a Jet database file under the application path and
 * stores them in static fields of Variablen. Each read opens the connection, runs a one-parameter
 * query, keeps column 2 of each row and closes the connection again. The formation reads reuse the
 * command created by a team read. ReadHeimTeam or ReadAuswTeam therefore has to run on the same
 * instance first, or the command field is still null.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace Viewer.Engine.Reading
{
    public class Datenbank
    {
        private OleDbDataReader reader;
        private OleDbCommand command;
        private OleDbConnection Myconnection;

        public Datenbank()
        {
            // Only builds the connection object; nothing is opened until a read method runs.
            Myconnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Variablen.s_AppPath + "Data\\Database\\fifatvdata.mdb;");
        }

        //Lesen des Heimteams
        public void ReadHeimTeam(int TeamID)
        {
            Myconnection.Open();
            command = Myconnection.CreateCommand();
            // OleDb binds "?" placeholders by position, so the parameter name plays no part in
            // matching.
            command.CommandText = "SELECT * FROM Teams WHERE TeamID=?";
            command.Parameters.AddWithValue("@TeamID", TeamID);
            reader = command.ExecuteReader();
            // If several rows match, the last row's column 2 wins; if none match, the static field
            // keeps its previous value.
            while (reader.Read())
            {
                // Column index 2 is the third column of Teams; the cast throws if that value is
                // not a string.
                Variablen.s_HeimMannschaft = ((string)reader.GetValue(2));
            }
            reader.Close();
            Myconnection.Close();
        }
        //Lesen des Auswärtsteams
        public void ReadAuswTeam(int TeamID)
        {
            Myconnection.Open();
            command = Myconnection.CreateCommand();
            command.CommandText = "SELECT * FROM Teams WHERE TeamID=?";
            command.Parameters.AddWithValue("@TeamID", TeamID);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                Variablen.s_AuswMannschaft = ((string)reader.GetValue(2));
            }
            reader.Close();
            Myconnection.Close();
        }

        public void ReadHeimAufstellung(int AufstellungID)
        {
            Myconnection.Open();
            command.CommandText = "SELECT * FROM Formation WHERE FormationID=?";
            // Clearing first drops the TeamID parameter left on the shared command by the team
            // read; without this the query would receive two parameters.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@FormationID", AufstellungID);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                // A failed cast, such as on a null value, is swallowed and leaves the previous
                // formation string in place.
                try
                {
                    Variablen.s_AufstellungHeim = ((string)reader.GetValue(2));
                    // Underscores become hyphens, e.g. a stored "4_4_2" becomes "4-4-2".
                    Variablen.s_AufstellungHeim = Variablen.s_AufstellungHeim.Replace("_", "-");
                }
                catch
                {

                }
            }
            reader.Close();
            Myconnection.Close();
        }

        public void ReadAuswAufstellung(int AufstellungID)
        {
            Myconnection.Open();
            command.CommandText = "SELECT * FROM Formation WHERE FormationID=?";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@FormationID", AufstellungID);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    Variablen.s_AufstellungAusw = ((string)reader.GetValue(2));
                    Variablen.s_AufstellungAusw = Variablen.s_AufstellungAusw.Replace("_", "-");
                }
                catch
                {

                }
            }
            reader.Close();
            Myconnection.Close();
        }
    }
}
