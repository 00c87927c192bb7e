namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;

    /// <summary>
    /// One open database connection with its command; the parameters added to Shadow.Header stay
    /// for every statement run through it.
    /// </summary>
    public class LinkEqual : IDisposable
    {
        public MySqlConnection Connection;
        public ProviderIsolatedApp Shadow;

        public LinkEqual(BinaryStateChanging manager)
        {
            this.Connection = new MySqlConnection(manager.Text);
            this.Connection.Open();
            this.Shadow = new ProviderIsolatedApp(this.Connection.CreateCommand());
        }

        public void Add(string name, uint value)
        {
            this.Shadow.Header.AddWithValue(name, value);
        }

        public void Get(string sql)
        {
            this.Shadow.Command.CommandText = sql;
            this.Shadow.Command.ExecuteNonQuery();
        }

        public DataTable Except(string sql)
        {
            this.Shadow.Command.CommandText = sql;
            DataTable table = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(this.Shadow.Command))
                adapter.Fill(table);
            return table;
        }

        public DataRow GetMetadata(string sql)
        {
            DataTable table = this.Except(sql);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public void Dispose()
        {
            this.Shadow.Command.Dispose();
            this.Connection.Dispose();
        }
    }

    /// <summary>
    /// The command behind a LinkEqual; Header is its parameter collection.
    /// </summary>
    public class ProviderIsolatedApp
    {
        public MySqlCommand Command;

        public ProviderIsolatedApp(MySqlCommand command)
        {
            this.Command = command;
        }

        public MySqlParameterCollection Header
        {
            get { return this.Command.Parameters; }
        }
    }

    /// <summary>
    /// The database manager: the connection string that every LinkEqual opens.
    /// </summary>
    public class BinaryStateChanging
    {
        public string Text;

        public BinaryStateChanging(string text)
        {
            this.Text = text;
        }
    }
}
