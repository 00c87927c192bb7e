/*
 * Loads achievement records from the database into a static dictionary keyed by id. Load prints a
 * message unless BarElement.Quiet is set, empties the dictionary and refills it from one query, so
 * each call replaces the previous contents instead of adding to them.
 */
namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;
    using System.Collections.Generic;

    public partial class NmlistviewType
    {
        /// <summary>
        /// Shared by all code in the process and filled only by Load; between the Clear and the end
        /// of the loop it holds only part of the rows.
        /// </summary>
        public static Dictionary<uint, MibInfo> Achievements = new Dictionary<uint, MibInfo>();
        public static void Load(LinkEqual db)
        {
            string message = MySql.Data.Types.EventMatch.Sync;
            if (!MySql.Data.Types.BarElement.Quiet) Console.WriteLine(message);
            Achievements.Clear();
            System.Data.DataTable table = null;
            // When the query returns no table, the dictionary stays empty after the Clear.
            if ((table = db.GetTable(MySql.Data.Types.TopData.KeyBounds)) != null)
            {
                foreach (System.Data.DataRow row in table.Rows)
                {
                    // Dictionary.Add throws ArgumentException if two rows share an id. The boolean
                    // argument is true when the column's text equals ToolTray.Isolation.
                    Achievements.Add((uint)row[TerminatorSafe.Upgrade], new MibInfo((uint)row[TerminatorSafe.Upgrade], (string)row[TicksAuto.Lock], (int)row[WellNullableTask.Full], (string)row[DisconnectLoad.Anti], (int)row[MySql.Data.Types.MethodsIntegerKey.Lic], (double)row[SortArgsDeclaration.GroupCert], (row[Finally.Kdf].ToString() == MySql.Data.Types.ToolTray.Isolation), (int)row[PermissionFormat.StrMper]));
                }
            }
        }
    }
}
