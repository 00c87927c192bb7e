namespace MySql.Data.MySqlClient
{
    public partial class LogPermissionWindows
    {
        /// <summary>
        /// A room model: its name, the door tile with its height and facing, the heightmap, the
        /// public items and the club flag. The heightmap has one row a line (y), one character a
        /// tile (x): a digit or letter is the tile's height, 'x' a tile that does not exist.
        /// Width and Length are the map's width and length; Heights holds the heights and
        /// Floor 1 for a tile that exists, 0 for one that does not.
        /// </summary>
        public LogPermissionWindows(string name, int doorX, int doorY, double doorZ, int doorRotation, string heightmap, string publicItems, bool club)
        {
            this.Name = name;
            this.DoorX = doorX;
            this.DoorY = doorY;
            this.DoorZ = doorZ;
            this.DoorRotation = doorRotation;
            this.Heightmap = heightmap;
            this.PublicItems = publicItems;
            this.ClubOnly = club;
            string[] rows = heightmap.Replace("\n", string.Empty).Split(new char[] { '\r' }, global::System.StringSplitOptions.RemoveEmptyEntries);
            this.Length = rows.Length;
            foreach (string row in rows)
                this.Width = global::System.Math.Max(this.Width, row.Length);
            this.Heights = new double[this.Width, this.Length];
            this.Floor = new int[this.Width, this.Length];
            for (int y = 0; y < this.Length; y++)
            {
                for (int x = 0; x < rows[y].Length; x++)
                {
                    char tile = char.ToLower(rows[y][x]);
                    if (tile == 'x')
                        continue;
                    this.Floor[x, y] = 1;
                    this.Heights[x, y] = char.IsDigit(tile) ? tile - '0' : tile - 'a' + 10;
                }
            }
        }
    }
}
