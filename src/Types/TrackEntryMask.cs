/*
 * Pays periodic rewards to users and loads item definitions from a database table. TrackEntryMask
 * creates a lowest-priority thread for Run without starting it. IsDue tells from a user's
 * LastPaymentTime whether an interval has passed, and Pay resets that time and adds activity
 * points, which are saved to the users table, and credits. Convert.Load rebuilds its Definitions
 * dictionary row by row and skips rows that fail to read, and GetDefinition looks entries up by
 * id.
 */
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Properties = MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
    public partial class TrackEntryMask
    {
        public Thread Thread;
        public bool IsRunning = true;

        public TrackEntryMask()
        {
            // The constructor does not start the thread, so Start has to be called on it before
            // Run executes.
            Thread = new Thread(Run);
            Thread.Name = HorizontalDsa.NumStack;
            Thread.Priority = ThreadPriority.Lowest;
        }

        public bool IsDue(Properties.ViewMethod session)
        {
            // The time since LastPaymentTime is divided by 60 and compared with Start, so Start is in units of
            // 60 of UnixTime's units.
            var minutes = (FlagsIntroducedNavigator.UnixTime() - session.User.LastPaymentTime) / 60d;
            // Example: if UnixTime has advanced 900 past LastPaymentTime, minutes is 15.0 and the
            // user is due once Start is 15 or less.
            return minutes >= Properties.CancellationType.Start;
        }

        /// <summary>
        /// Pay does not call IsDue, so each call pays in full whatever the elapsed time.
        /// </summary>
        public void Pay(Properties.ViewMethod session)
        {
            var now = FlagsIntroducedNavigator.UnixTime();
            // LastPaymentTime is reset on every payment, so the next one waits a whole interval.
            session.User.LastPaymentTime = now;
            // The points and credit blocks are independent, and a setting of zero or below skips
            // its block.
            if (Properties.CancellationType.Parent > 0)
            {
                session.User.ActivityPoints += Properties.CancellationType.Parent;
                session.User.UpdateActivityPoints(true, Properties.CancellationType.Parent);
                using (Properties.LinkEqual link = new Properties.LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    // The in-memory total is updated first, so the query stores the new value
                    // through parameters.
                    link.Command.Parameters.AddWithValue("@points", session.User.ActivityPoints);
                    link.Command.Parameters.AddWithValue("@id", session.User.Id);
                    link.Execute("UPDATE users SET activity_points = @points WHERE id = @id");
                }
            }
            if (Properties.CancellationType.Stats > 0)
            {
                // Unlike points, credits are not written by a query here; only UpdateCredits(true)
                // follows.
                session.User.Credits += Properties.CancellationType.Stats;
                // Users with IsVip set receive the Stats amount twice.
                if (session.User.IsVip) session.User.Credits += Properties.CancellationType.Stats;
                session.User.UpdateCredits(true);
            }
        }
    }

    /// <summary>
    /// Holds item definitions keyed by the id column.
    /// </summary>
    public class Convert
    {
        public Dictionary<uint, Properties.ManifestNamesSignature> Definitions = new Dictionary<uint, Properties.ManifestNamesSignature>();

        public void Load(Properties.LinkEqual db)
        {
            string message = GridTokenKey.Auto;
            if (!BarElement.Quiet) Console.WriteLine(message);
            // A fresh dictionary replaces the old one, so reloading drops stale entries, and a
            // null table leaves Definitions empty.
            Definitions = new Dictionary<uint, Properties.ManifestNamesSignature>();
            var table = db.GetTable(Properties.InternalHandle.Track);
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        var definitions = Definitions;
                        // Key and id come from the same column. A failed cast, such as on a null
                        // value, or an Add of a key already present throws, and the catch skips
                        // that row, so the first definition for a duplicate id is kept.
                        var key = (uint)row[Properties.TerminatorSafe.Upgrade];
                        var id = (uint)row[Properties.TerminatorSafe.Upgrade];
                        var spriteId = (int)row[ExceptionGrip.Boolean];
                        var stream = (string)row[AssemblyNodeCollection.Apmstandby];
                        var itemName = (string)row[Properties.StreamMessageGrid.Rectangle];
                        var type = (string)row[Properties.TicksAuto.Lock];
                        var width = (int)row[Properties.RowLeftValue.Decrypt];
                        var length = (int)row[Properties.FontInfoArgs.Window];
                        var height = (double)row[HintBindingDelegate.ListCsidl];
                        // Each flag is true only when the column's text equals ToolTray.Isolation
                        // exactly.
                        var canStackOn = row[MySqlClient.InfoBarMui.ChangedNot].ToString() == ToolTray.Isolation;
                        var canSitOn = row[RendererNull.TimeoutCert].ToString() == ToolTray.Isolation;
                        var canWalkOn = row[MySqlClient.EnumBuilderEntry.Color].ToString() == ToolTray.Isolation;
                        var same = row[MySqlClient.InfoStatusSnippet.Uri].ToString() == ToolTray.Isolation;
                        var canTrade = row[MySqlClient.CallbackAdapterFile.Datagridviewcellstylecontentchanged].ToString() == ToolTray.Isolation;
                        var canSell = row[DataAuto.DataSchannel].ToString() == ToolTray.Isolation;
                        var canGift = row[End.Alice].ToString() == ToolTray.Isolation;
                        var tbs = row[MySqlClient.FreeTypeHttp.Case].ToString() == ToolTray.Isolation;
                        var interaction = (string)row[Properties.TypeMath.FileBox];
                        var stateCount = (int)row[MySqlClient.ImageNodeNative.Socket];
                        var vendingItemIds = (string)row[MySqlClient.SelectorBind.Record];
                        definitions.Add(key, new Properties.ManifestNamesSignature(id, spriteId, stream, itemName, type, width, length, height, canStackOn, canSitOn, canWalkOn, same, canTrade, canSell, canGift, tbs, interaction, stateCount, vendingItemIds));
                    }
                    catch (System.Exception)
                    {
                        // The failing row's id is reported and loading continues with the next
                        // row.
                        message = CodeDereferenced.Fill + row[Properties.TerminatorSafe.Upgrade] + Properties.VerticalFilter.Overflow;
                        if (!BarElement.Quiet) Console.WriteLine(message);
                    }
                }
            }
        }

        /// <summary>
        /// An unknown id gives null rather than throwing.
        /// </summary>
        public Properties.ManifestNamesSignature GetDefinition(uint id) => Definitions.ContainsKey(id) ? Definitions[id] : null;
    }
}
