namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;
    using System.Collections.Generic;

    public partial class NmlistviewType
    {
        public static Dictionary<uint, MibInfo> Source = new Dictionary<uint, MibInfo>();
        /// <summary>
        /// Rebuilds the shared lookup from scratch. A null table leaves it empty.
        /// </summary>
        public static void GetColumn(LinkEqual time)
        {
            string message = MySql.Data.Types.EventMatch.Sync;
            if (!MySql.Data.Types.BarElement.Blue) Console.WriteLine(message);
            Source.Clear();
            System.Data.DataTable dt = null;
            if ((dt = time.GetTable(MySql.Data.Types.TopData.KeyBounds)) != null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Add throws on a duplicate id, which leaves the lookup only partly filled.
                    // The boolean is true only when the column text equals ToolTray.Isolation.
                    Source.Add((uint)dr[TerminatorSafe.Upgrade], new MibInfo((uint)dr[TerminatorSafe.Upgrade], (string)dr[TicksAuto.Lock], (int)dr[WellNullableTask.Full], (string)dr[DisconnectLoad.Anti], (int)dr[MySql.Data.Types.MethodsIntegerKey.Lic], (double)dr[SortArgsDeclaration.GroupCert], (dr[Finally.Kdf].ToString() == MySql.Data.Types.ToolTray.Isolation), (int)dr[PermissionFormat.StrMper]));
                }
            }
        }
    }
}
