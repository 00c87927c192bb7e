namespace MySql.Data.MySqlClient
{
    public partial class LogPermissionWindows
    {
        /// <summary>
        /// A room model: its name, the door tile with its height and facing, the heightmap, the
        /// public items and the club flag. The heightmap has one row a line (y), one character a
        /// tile (x): a digit or letter is the tile's height, 'x' a tile that does not exist.
        /// Green and Size are the map's width and length; Silverlight holds the heights and
        /// Mpwcdecl 1 for a tile that exists, 0 for one that does not.
        /// </summary>
        public LogPermissionWindows(string name, int doorX, int doorY, double doorZ, int doorDirection, string heightmap, string publicItems, bool club)
        {
            this.Grid = name;
            this.Cache = doorX;
            this.Current = doorY;
            this.Redo = doorZ;
            this.Destroy = doorDirection;
            this.Target = heightmap;
            this.Descr = publicItems;
            this.Version = club;
            string[] rows = heightmap.Replace("\n", string.Empty).Split(new char[] { '\r' }, global::System.StringSplitOptions.RemoveEmptyEntries);
            this.Size = rows.Length;
            foreach (string row in rows)
                this.Green = global::System.Math.Max(this.Green, row.Length);
            this.Silverlight = new double[this.Green, this.Size];
            this.Mpwcdecl = new int[this.Green, this.Size];
            for (int y = 0; y < this.Size; y++)
            {
                for (int x = 0; x < rows[y].Length; x++)
                {
                    char tile = char.ToLower(rows[y][x]);
                    if (tile == 'x')
                        continue;
                    this.Mpwcdecl[x, y] = 1;
                    this.Silverlight[x, y] = char.IsDigit(tile) ? tile - '0' : tile - 'a' + 10;
                }
            }
        }
    }
}
