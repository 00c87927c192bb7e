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
        public List<CmsModel> Bans = new List<CmsModel>();

        public void Load(LinkEqual db)
        {
            string message = AclType.Disp;
            if (!BarElement.Quiet) Console.WriteLine(message);
            Bans.Clear();
            DataTable table = db.GetTable(string.Concat(SizeListResolver.Guid, FlagsIntroducedNavigator.UnixTime(), StreamClass.End));
            // A null table leaves Bans empty, so Check never throws.
            if (table == null) return;
            foreach (DataRow row in table.Rows)
            {
                VerticalScreen type = VerticalScreen.Right;
                // Rows default to Right; only a CellOut value equal to VersionTabs marks a Get
                // entry.
                if ((string)row[SourceCsp.CellOut] == HeaderQueryStream.VersionTabs) type = VerticalScreen.Get;

                Bans.Add(new CmsModel(type, (string)row[BaseSatelliteProvider.HorizCbegin], (string)row[FitRight.WebNative], (double)row[ControlCalendar.ChunkDmpaper]));
            }
        }

        public void Check(ViewMethod session)
        {
            foreach (CmsModel ban in Bans)
            {
                // Entries whose ExpireTime is at or below the current UnixTime() value are skipped;
                // only those still ahead of it can raise.
                if (FlagsIntroducedNavigator.UnixTime() >= ban.ExpireTime) continue;

                // A row matches when it is a Right entry whose text equals session.Connection.Address
                // exactly, or, when session.User is set, a Get entry whose text equals
                // User.UserName ignoring case.
                if ((ban.Type != VerticalScreen.Right || session.Connection.Address != ban.Value) &&
                    (session.User == null || (ban.Type != VerticalScreen.Get || session.User.UserName.ToLower() != ban.Value.ToLower())))
                    continue;

                throw new EnumeratorCompositing(ban.Reason);
            }
        }
    }
}
