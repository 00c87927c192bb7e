namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;

    /// <summary>
    /// One open database connection with its command; the parameters added to Command.Parameters stay
    /// for every statement run through it.
    /// </summary>
    public class LinkEqual : IDisposable
    {
        public MySqlConnection Connection;
        public MySqlCommand Command;

        public LinkEqual(BinaryStateChanging database)
        {
            this.Connection = new MySqlConnection(database.ConnectionString);
            this.Connection.Open();
            this.Command = this.Connection.CreateCommand();
        }

        public void AddParameter(string name, uint value)
        {
            this.Command.Parameters.AddWithValue(name, value);
        }

        public void Execute(string sql)
        {
            this.Command.CommandText = sql;
            this.Command.ExecuteNonQuery();
        }

        public DataTable GetTable(string sql)
        {
            this.Command.CommandText = sql;
            DataTable table = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(this.Command))
                adapter.Fill(table);
            return table;
        }

        public DataRow GetRow(string sql)
        {
            DataTable table = this.GetTable(sql);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public void Dispose()
        {
            this.Command.Dispose();
            this.Connection.Dispose();
        }
    }

    /// <summary>
    /// The database manager: the connection string that every LinkEqual opens.
    /// </summary>
    public class BinaryStateChanging
    {
        public string ConnectionString;

        public BinaryStateChanging(string connectionString)
        {
            this.ConnectionString = connectionString;
        }
    }
}
