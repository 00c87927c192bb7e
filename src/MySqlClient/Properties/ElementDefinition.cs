using MySql.Data.Types;
using System;

namespace MySql.Data.MySqlClient.Properties
{
  public class ElementDefinition : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
      // Requests from a room that cannot be found are dropped without any reply.
      if (room == null) return;

      if (room.Type == LongData.Web) return;
      uint petId = (uint)request.ReadInt();
      DataSafe unit = room.GetUnitByPetId(petId);
      // A missing object or one without an attached entry ends the request silently.
      if (unit == null || unit.Pet == null)
        return;
      // Only allowed while the session's remaining count is positive; each use spends one.
      if (session.User.DailyPetRespectPoints > 0)
      {
        DocinfoStackArray pet = unit.Pet;

        pet.Respect++;
        if (pet.SaveState != TypeFamiliesHandler.Metadata)
          pet.SaveState = TypeFamiliesHandler.Lpfn;
        // Applied only while the Experience value is 51900 or below.
        if (pet.Experience <= 51900)
          pet.AddExperience(10, 0);

        EnumSmtp message = new EnumSmtp(606);
        message.AppendInt(pet.Respect);
        message.AppendInt(pet.OwnerId);
        message.AppendInt(pet.Id);
        message.AppendString(pet.Name);
        // The field order, including the flags, forms the wire layout and must not change.
        message.AppendBoolean(false);
        message.AppendInt(10);
        message.AppendBoolean(false);
        message.AppendInt(-2);
        message.AppendBoolean(true);
        message.AppendString(ArgumentRegexStable.ObjItem);

        pet.GetRoom().SendToAll(message, null);
        session.User.DailyPetRespectPoints--;

        // The connection is always released in the finally block, even if the update throws.
        LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database);

        try
        {
          db.AddParameter(SetDes.Typeflag, session.User.Id);
          db.Execute(EntryFormCode.FullIcon);
        }
        finally
        {
          db.Dispose();
        }
      }
    }
  }
}
