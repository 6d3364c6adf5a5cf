// Stand-in for System.Data.OleDb and the Jet (Access) engine behind it, which Mono lacks.
// The types keep the names and the members that OleDbDatabase calls and hand on to SQLite
// through Mono.Data.Sqlite: the Data Source of the connection string names the database file.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Data.Common;
    using Mono.Data.Sqlite;

    public class OleDbConnection
    {
        private readonly string connectionString;
        internal SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = this.connectionString;
            object file;
            if (!builder.TryGetValue("Data Source", out file) || file.ToString() == "")
                throw new InvalidOperationException("The connection string names no Data Source.");
            // Only the Data Source reaches SQLite: the Provider, any password and every other key
            // of the connection string are dropped, where the real OleDbConnection passes them to
            // the named provider. A file that does not exist makes Open throw instead of creating
            // an empty database.
            SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
            connection.Open();
            this.Inner = connection;
        }

        public void Close()
        {
            if (this.Inner != null)
                this.Inner.Close();
            this.Inner = null;
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbConnection connection;

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal OleDbCommand(OleDbConnection connection)
        {
            this.connection = connection;
        }

        private SqliteCommand Prepare()
        {
            if (this.connection.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            SqliteCommand command = new SqliteCommand(this.CommandText, this.connection.Inner);
            // OleDb's parameters are positional: each '?' of the statement takes the next value
            foreach (object value in this.Parameters.Values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(this.Prepare().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return this.Prepare().ExecuteNonQuery();
        }

        // Jet answers COUNT and other whole numbers as Int32, and the callers cast with (int).
        public object ExecuteScalar()
        {
            object value = this.Prepare().ExecuteScalar();
            if (value is long)
                return (int)(long)value;
            return value;
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            this.Values.Add(value);
        }

        public void Clear()
        {
            this.Values.Clear();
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
            return this.reader.Read();
        }

        public object this[string name]
        {
            get { return this.reader[name]; }
        }

        public object this[int index]
        {
            get { return this.reader[index]; }
        }

        public void Close()
        {
            this.reader.Close();
        }
    }
}
