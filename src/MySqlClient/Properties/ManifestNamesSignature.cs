namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    public class ManifestNamesSignature
    {
        public string ItemName;
        public object Width;
        public string Interaction;
        public List<int> VendingItemIds;
        public object Length;
        public int SpriteId;
        public bool CanSell;
        public int StateCount;
        public bool CanTrade;
        public bool Same;
        public object Stream;
        public char Type;
        public bool Tbs;
        public bool CanGift;
        /// <summary>
        /// What the room reads of a definition: the height an item adds to its tile, whether
        /// others may stand on it, sit on it, walk over it.
        /// </summary>
        public double Height;
        public bool CanStackOn;
        public bool CanSitOn;
        public bool CanWalkOn;

        public ManifestNamesSignature(uint id, int spriteId, string stream, string itemName, string type, int width, int length, double height, bool canStackOn, bool canSitOn, bool canWalkOn, bool same, bool canTrade, bool canSell, bool canGift, bool tbs, string interaction, int stateCount, string vendingItemIds)
        {
            this.SpriteId = spriteId;
            this.Stream = stream;
            this.ItemName = itemName;
            this.Type = type.Length > 0 ? char.ToLower(type[0]) : ' ';
            this.Width = width;
            this.Length = length;
            this.Height = height;
            this.CanStackOn = canStackOn;
            this.CanSitOn = canSitOn;
            this.CanWalkOn = canWalkOn;
            this.Same = same;
            this.CanTrade = canTrade;
            this.CanSell = canSell;
            this.CanGift = canGift;
            this.Tbs = tbs;
            this.Interaction = interaction;
            this.StateCount = stateCount;
            this.VendingItemIds = new List<int>();
            foreach (string part in vendingItemIds.Split(new char[] { ',' }, global::System.StringSplitOptions.RemoveEmptyEntries))
                this.VendingItemIds.Add(int.Parse(part.Trim()));
        }
    }
}
