using MySql.Data.Types;
using System;

namespace MySql.Data.MySqlClient.Properties
{
  public class ElementDefinition : IStorageBufferBuffered
  {
    public void Get(ViewMethod @case, NumberEventHost ev)
    {
      RightHandle cmds = FlagsIntroducedNavigator.Game.Set.GetRoom(@case.Ignore.Msg);
      // Requests from a room that cannot be found are dropped without any reply.
      if (cmds == null) return;

      if (cmds.Unmanaged == LongData.Web) return;
      uint cid = (uint)ev.Binding();
      DataSafe t = cmds.Lock(cid);
      // A missing object or one without an attached entry ends the request silently.
      if (t == null || t.Invoke == null)
        return;
      // Only allowed while the session's remaining count is positive; each use spends one.
      if (@case.Ignore.Version > 0)
      {
        DocinfoStackArray entry = t.Invoke;

        entry.Oid++;
        if (entry.Char != TypeFamiliesHandler.Metadata)
          entry.Char = TypeFamiliesHandler.Lpfn;
        // Applied only while the Signalled value is 51900 or below.
        if (entry.Signalled <= 51900)
          entry.Request(10, 0);

        EnumSmtp existingColors = new EnumSmtp(606);
        existingColors.Remove(entry.Oid);
        existingColors.Remove(entry.TypeDefault);
        existingColors.Remove(entry.Type);
        existingColors.Remove(entry.Point);
        // The field order, including the flags, forms the wire layout and must not change.
        existingColors.Leave(false);
        existingColors.Remove(10);
        existingColors.Leave(false);
        existingColors.Remove(-2);
        existingColors.Leave(true);
        existingColors.Remove(ArgumentRegexStable.ObjItem);

        entry.TypeGet().Disconnect(existingColors, null);
        @case.Ignore.Version--;

        // The connection is always released in the finally block, even if the update throws.
        LinkEqual end = new LinkEqual(FlagsIntroducedNavigator.Database);

        try
        {
          end.Add(SetDes.Typeflag, @case.Ignore.Captureblt);
          end.Get(EntryFormCode.FullIcon);
        }
        finally
        {
          end.Dispose();
        }
      }
    }
  }
}
