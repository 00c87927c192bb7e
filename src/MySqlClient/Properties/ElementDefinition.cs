using MySql.Data.Types;
using System;

namespace MySql.Data.MySqlClient.Properties
{
  public class ElementDefinition : IStorageBufferBuffered
  {
    public void Get(ViewMethod @case, NumberEventHost ev)
    {
      RightHandle cmds = FlagsIntroducedNavigator.Game.Rooms.GetRoom(@case.User.Msg);
      // Requests from a room that cannot be found are dropped without any reply.
      if (cmds == null) return;

      if (cmds.Unmanaged == LongData.Web) return;
      uint cid = (uint)ev.ReadInt();
      DataSafe t = cmds.Lock(cid);
      // A missing object or one without an attached entry ends the request silently.
      if (t == null || t.Pet == null)
        return;
      // Only allowed while the session's remaining count is positive; each use spends one.
      if (@case.User.Version > 0)
      {
        DocinfoStackArray entry = t.Pet;

        entry.Respect++;
        if (entry.SaveState != TypeFamiliesHandler.Metadata)
          entry.SaveState = TypeFamiliesHandler.Lpfn;
        // Applied only while the Signalled value is 51900 or below.
        if (entry.Experience <= 51900)
          entry.AddExperience(10, 0);

        EnumSmtp existingColors = new EnumSmtp(606);
        existingColors.AppendInt(entry.Respect);
        existingColors.AppendInt(entry.OwnerId);
        existingColors.AppendInt(entry.Id);
        existingColors.AppendString(entry.Name);
        // The field order, including the flags, forms the wire layout and must not change.
        existingColors.AppendBoolean(false);
        existingColors.AppendInt(10);
        existingColors.AppendBoolean(false);
        existingColors.AppendInt(-2);
        existingColors.AppendBoolean(true);
        existingColors.AppendString(ArgumentRegexStable.ObjItem);

        entry.GetRoom().Disconnect(existingColors, null);
        @case.User.Version--;

        // The connection is always released in the finally block, even if the update throws.
        LinkEqual end = new LinkEqual(FlagsIntroducedNavigator.Database);

        try
        {
          end.AddParameter(SetDes.Typeflag, @case.User.Captureblt);
          end.Execute(EntryFormCode.FullIcon);
        }
        finally
        {
          end.Dispose();
        }
      }
    }
  }
}
