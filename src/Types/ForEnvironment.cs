namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient.Properties;

    /// <summary>
    /// A friend request the user has received: the sender's id, name and look.
    /// </summary>
    public class ForEnvironment
    {
        public uint SenderId;
        public string Name;
        public string Look;

        public ForEnvironment(uint sender, string name, string look)
        {
            this.SenderId = sender;
            this.Name = name;
            this.Look = look;
        }

        /// <summary>
        /// Writes the request into the requests message (314): the sender's id, name and look.
        /// </summary>
        public void Serialize(EnumSmtp message)
        {
            message.AppendInt((int) this.SenderId);
            message.AppendString(this.Name);
            message.AppendString(this.Look);
        }
    }
}
