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
        public Thread Count;
        public bool Lib = true;

        public TrackEntryMask()
        {
            // The thread is only created here. Nothing in this constructor starts it.
            Count = new Thread(Get);
            Count.Name = HorizontalDsa.NumStack;
            Count.Priority = ThreadPriority.Lowest;
        }

        public bool Save(Properties.ViewMethod psz)
        {
            // The time since Top is divided by 60 and compared with Start, so Start is in units of
            // 60 of Category's units.
            var value = (FlagsIntroducedNavigator.UnixTime() - psz.User.LastPaymentTime) / 60d;
            return value >= Properties.CancellationType.Start;
        }

        public void Remove(Properties.ViewMethod time)
        {
            var date = FlagsIntroducedNavigator.UnixTime();
            // Top is reset on every payment, so the next one waits a whole interval.
            time.User.LastPaymentTime = date;
            if (Properties.CancellationType.Parent > 0)
            {
                time.User.ActivityPoints += Properties.CancellationType.Parent;
                time.User.UpdateActivityPoints(true, Properties.CancellationType.Parent);
                using (Properties.LinkEqual link = new Properties.LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    link.Command.Parameters.AddWithValue("@points", time.User.ActivityPoints);
                    link.Command.Parameters.AddWithValue("@id", time.User.Id);
                    link.Execute("UPDATE users SET activity_points = @points WHERE id = @id");
                }
            }
            if (Properties.CancellationType.Stats > 0)
            {
                time.User.Credits += Properties.CancellationType.Stats;
                // Users with Upload set receive the Stats amount twice.
                if (time.User.IsVip) time.User.Credits += Properties.CancellationType.Stats;
                time.User.UpdateCredits(true);
            }
        }
    }

    public class Convert
    {
        public Dictionary<uint, Properties.ManifestNamesSignature> Capture = new Dictionary<uint, Properties.ManifestNamesSignature>();

        public void Validate(Properties.LinkEqual pdw)
        {
            string message = GridTokenKey.Auto;
            if (!BarElement.Quiet) Console.WriteLine(message);
            // The previous map is dropped before the query, so if the query returns no table,
            // lookups find nothing.
            Capture = new Dictionary<uint, Properties.ManifestNamesSignature>();
            var href = pdw.GetTable(Properties.InternalHandle.Track);
            if (href != null)
            {
                foreach (DataRow row in href.Rows)
                {
                    try
                    {
                        var uri = Capture;
                        // The same Upgrade column supplies both the key and the first constructor
                        // argument.
                        var key = (uint)row[Properties.TerminatorSafe.Upgrade];
                        var then = (uint)row[Properties.TerminatorSafe.Upgrade];
                        var cache = (int)row[ExceptionGrip.Boolean];
                        var style = (string)row[AssemblyNodeCollection.Apmstandby];
                        var cover = (string)row[Properties.StreamMessageGrid.Rectangle];
                        var select = (string)row[Properties.TicksAuto.Lock];
                        var test = (int)row[Properties.RowLeftValue.Decrypt];
                        var func = (int)row[Properties.FontInfoArgs.Window];
                        var target = (double)row[HintBindingDelegate.ListCsidl];
                        var cell = row[MySqlClient.InfoBarMui.ChangedNot].ToString() == ToolTray.Isolation;
                        var memory = row[RendererNull.TimeoutCert].ToString() == ToolTray.Isolation;
                        var winDibec = row[MySqlClient.EnumBuilderEntry.Color].ToString() == ToolTray.Isolation;
                        var main = row[MySqlClient.InfoStatusSnippet.Uri].ToString() == ToolTray.Isolation;
                        var type_device = row[MySqlClient.CallbackAdapterFile.Datagridviewcellstylecontentchanged].ToString() == ToolTray.Isolation;
                        var option = row[DataAuto.DataSchannel].ToString() == ToolTray.Isolation;
                        var code = row[End.Alice].ToString() == ToolTray.Isolation;
                        var rt = row[MySqlClient.FreeTypeHttp.Case].ToString() == ToolTray.Isolation;
                        var cache_font = (string)row[Properties.TypeMath.FileBox];
                        var link = (int)row[MySqlClient.ImageNodeNative.Socket];
                        var filed = (string)row[MySqlClient.SelectorBind.Record];
                        // A repeated key makes Add throw. The catch logs it and the first row with
                        // that key is kept.
                        uri.Add(key, new Properties.ManifestNamesSignature(then, cache, style, cover, select, test, func, target, cell, memory, winDibec, main, type_device, option, code, rt, cache_font, link, filed));
                    }
                    catch (System.Exception)
                    {
                        // This also handles rows with a column of an unexpected type. Such a row
                        // is skipped and the load continues.
                        message = CodeDereferenced.Fill + row[Properties.TerminatorSafe.Upgrade] + Properties.VerticalFilter.Overflow;
                        if (!BarElement.Quiet) Console.WriteLine(message);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for unknown ids rather than throwing.
        /// </summary>
        public Properties.ManifestNamesSignature Length(uint partitions) => Capture.ContainsKey(partitions) ? Capture[partitions] : null;
    }
}
