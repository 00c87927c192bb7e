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

        public LinkEqual(BinaryStateChanging manager)
        {
            this.Connection = new MySqlConnection(manager.Text);
            this.Connection.Open();
            this.Command = this.Connection.CreateCommand();
        }

        public void Add(string name, uint value)
        {
            this.Command.Parameters.AddWithValue(name, value);
        }

        public void Get(string sql)
        {
            this.Command.CommandText = sql;
            this.Command.ExecuteNonQuery();
        }

        public DataTable Except(string sql)
        {
            this.Command.CommandText = sql;
            DataTable table = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(this.Command))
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
            this.Command.Dispose();
            this.Connection.Dispose();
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
