// Stand-in for the Access database engine, which this machine lacks: only the OleDb members that
// frmRemindersForToday calls, handing the work to SQLite through Mono.Data.Sqlite.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
    }

    public class OleDbConnection
    {
        internal readonly SqliteConnection Connection;

        public OleDbConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand command;

        public OleDbCommand(string query, OleDbConnection connection)
        {
            command = new SqliteCommand(query, connection.Connection);
            Parameters = new OleDbParameterCollection(command);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(command.ExecuteReader());
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// Binds the value to the next "?". Access compares a date given in the current culture's
        /// short date form as a date; SQLite keeps dates as yyyy-MM-dd text, so such a value is
        /// bound in that form.
        /// </summary>
        public void AddWithValue(string name, object value)
        {
            DateTime date;
            if (value is string && DateTime.TryParseExact((string)value, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern,
                CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                value = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }
    }
}
