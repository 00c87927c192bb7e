namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// A catalogue offer: Id is its id, PageId the id of its page; buying it gives Amount
    /// items of the furniture definition Definition for Credits credits and Points activity points.
    /// </summary>
    public class RuntimeClockCipher
    {
        public uint Id;
        public int PageId;
        public uint Definition;
        public string Name;
        public int Credits;
        public int Points;
        public int Amount;

        public RuntimeClockCipher(uint id, int page, uint definition, string name, int credits, int points, int amount)
        {
            this.Id = id;
            this.PageId = page;
            this.Definition = definition;
            this.Name = name;
            this.Credits = credits;
            this.Points = points;
            this.Amount = amount;
        }

        /// <summary>
        /// Writes the offer into a page (127): id, name, credits, activity points, then its one
        /// product: the definition's type and sprite id, empty extra data, the amount and -1 for
        /// no expiry.
        /// </summary>
        public void Serialize(EnumSmtp message)
        {
            ManifestNamesSignature definition = this.GetDefinition();
            message.AppendInt(this.Id);
            message.AppendString(this.Name);
            message.AppendInt(this.Credits);
            message.AppendInt(this.Points);
            message.AppendInt(1);
            message.AppendString(definition.Type.ToString().ToLower());
            message.AppendInt(definition.SpriteId);
            message.AppendString(ArgsEnumerator.Builder);
            message.AppendInt(this.Amount);
            message.AppendInt(-1);
        }

        public ManifestNamesSignature GetDefinition()
        {
            return FlagsIntroducedNavigator.Game.Definitions.GetDefinition(this.Definition);
        }
    }
}
