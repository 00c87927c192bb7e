namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// A catalogue offer: Channel is its id, Token the id of its page; buying it gives Amount
    /// items of the furniture definition Definition for Credits credits and Points activity points.
    /// </summary>
    public class RuntimeClockCipher
    {
        public uint Channel;
        public int Token;
        public uint Definition;
        public string Name;
        public int Credits;
        public int Points;
        public int Amount;

        public RuntimeClockCipher(uint id, int page, uint definition, string name, int credits, int points, int amount)
        {
            this.Channel = id;
            this.Token = page;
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
        public void Changed(EnumSmtp a0)
        {
            ManifestNamesSignature definition = this.Defined();
            a0.AppendInt(this.Channel);
            a0.AppendString(this.Name);
            a0.AppendInt(this.Credits);
            a0.AppendInt(this.Points);
            a0.AppendInt(1);
            a0.AppendString(definition.Type.ToString().ToLower());
            a0.AppendInt(definition.SpriteId);
            a0.AppendString(ArgsEnumerator.Builder);
            a0.AppendInt(this.Amount);
            a0.AppendInt(-1);
        }

        public ManifestNamesSignature Defined()
        {
            return FlagsIntroducedNavigator.Game.Definitions.GetDefinition(this.Definition);
        }
    }
}
