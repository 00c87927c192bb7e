using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;
using System.Data;

namespace MySql.Data.Types
{
    public class ManagerErrorNmlvfinditem
    {
        public List<CmsModel> Value = new List<CmsModel>();

        public void Navigate(LinkEqual source)
        {
            string message = AclType.Disp;
            if (!BarElement.Quiet) Console.WriteLine(message);
            Value.Clear();
            DataTable table = source.GetTable(string.Concat(SizeListResolver.Guid, FlagsIntroducedNavigator.UnixTime(), StreamClass.End));
            // A null table leaves Value empty, so Equals never throws.
            if (table == null) return;
            foreach (DataRow row in table.Rows)
            {
                VerticalScreen transition = VerticalScreen.Right;
                // Rows default to Right; only a CellOut value equal to VersionTabs marks a Get
                // entry.
                if ((string)row[SourceCsp.CellOut] == HeaderQueryStream.VersionTabs) transition = VerticalScreen.Get;

                Value.Add(new CmsModel(transition, (string)row[BaseSatelliteProvider.HorizCbegin], (string)row[FitRight.WebNative], (double)row[ControlCalendar.ChunkDmpaper]));
            }
        }

        public void Equals(ViewMethod item)
        {
            foreach (CmsModel r in Value)
            {
                // Entries whose ExpireTime is at or below the current Category() value are skipped;
                // only those still ahead of it can raise.
                if (FlagsIntroducedNavigator.UnixTime() >= r.Progress) continue;

                // A row matches when it is a Right entry whose text equals session.Value.Point
                // exactly, or, when session.Ignore is set, a Get entry whose text equals
                // Ignore.UserName ignoring case.
                if ((r.Transition != VerticalScreen.Right || item.Connection.Point != r.Plaintext) &&
                    (item.User == null || (r.Transition != VerticalScreen.Get || item.User.UserName.ToLower() != r.Plaintext.ToLower())))
                    continue;

                throw new EnumeratorCompositing(r.Name);
            }
        }
    }
}
