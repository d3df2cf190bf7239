// Stand-in for System.Data.OleDb with the Microsoft.Jet.OLEDB.4.0 provider: hands the SQL on to
// SQLite (Mono.Data.Sqlite); the database file named after "Data Source=" is a SQLite file.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private string s_Datei;
        internal SqliteConnection Verbindung;

        public OleDbConnection(string connectionString)
        {
            s_Datei = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', '/');
        }

        /// <summary>
        /// Opens the file; a missing file fails, as with Jet
        /// </summary>
        public void Open()
        {
            Verbindung = new SqliteConnection("Data Source=" + s_Datei + ";FailIfMissing=True");
            Verbindung.Open();
        }

        public void Close()
        {
            Verbindung.Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }
    }

    public class OleDbParameterCollection
    {
        internal List<object> Werte = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Werte.Add(value);
        }

        public void Clear()
        {
            Werte.Clear();
        }
    }

    public class OleDbCommand
    {
        private OleDbConnection myVerbindung;
        public string CommandText;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        internal OleDbCommand(OleDbConnection connection)
        {
            myVerbindung = connection;
        }

        /// <summary>
        /// Runs on the connection as it is now, each ? bound to the next value added
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            int nummer = 0;
            SqliteCommand befehl = myVerbindung.Verbindung.CreateCommand();
            befehl.CommandText = Regex.Replace(CommandText, @"\?", delegate(Match m) { return "@p" + nummer++; });
            for (int i = 0; i < Parameters.Werte.Count; i++)
            {
                befehl.Parameters.AddWithValue("@p" + i, Parameters.Werte[i]);
            }
            return new OleDbDataReader(befehl.ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader myLeser;

        internal OleDbDataReader(SqliteDataReader leser)
        {
            myLeser = leser;
        }

        public bool Read()
        {
            return myLeser.Read();
        }

        public object GetValue(int ordinal)
        {
            return myLeser.GetValue(ordinal);
        }

        public void Close()
        {
            myLeser.Close();
        }
    }
}
