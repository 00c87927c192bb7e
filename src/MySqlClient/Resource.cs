/*
 * For a user holding the CompressedAssemblyButton.Minute right, reads an alert text and sends it
 * to every non-bot unit in the user's room. Unless the second int read is 3, it then runs one
 * database command. That command lists each alerted user id, wrapped and separated by constants,
 * followed by the number of users. Nothing happens if the room is missing or the text has one
 * character or fewer.
 */
using System;
using System.Text;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class Resource : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      int index;
      string text;
      int length;
      StringBuilder builder;
      LinkEqual db;
      RightHandle room;

      if(session.User.HasRight(CompressedAssemblyButton.Minute))
      {
        // The first int is read only to move past it; its value is discarded.
        request.ReadInt();
        index = request.ReadInt();

        // The text is prefixed by a two-byte length, and character 1 in it is turned into a space.
        length = IconDocumentButton.Decode(request.ReadBytes(2));
        text = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');

        Boolean shouldRecord;

        // This must be worked out before the loop, because index is reset at the next step and
        // reused as the recipient counter.
        shouldRecord = !(index).Equals(3);

        if((room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId)) != null && text.Length > 1)
        {
          builder = new StringBuilder();
          index = 0;

          DataSafe unit;

          for(int slot = 0; slot < room.Units.Length; slot++)
          {
            if((unit = room.Units[slot]) != null && unit.Bot == null)
            {
              unit.GetSession().SendAlert(text, 0);

              // The separator goes only between entries, so three users give three wrapped ids
              // with two separators between them.
              if(index > 0)
                builder.Append(SocketArgs.SelectedAuto);

              builder.Append(TypeReference.Cryptography + unit.GetSession().User.Id + StreamClass.End);
              index = index + 1;
            }
          }

          if(shouldRecord)
          {
            db = new LinkEqual(FlagsIntroducedNavigator.Database);
            try
            {
              db.Execute(KeyEnumeratorItem.Fullrowselect + builder.ToString() + Frame.EndCmdid + index);
            }
            finally
            {
              // The finally block disposes the database link even if Execute throws.
              if(db != null)
                db.Dispose();
            }
          }
        }
      }
    }
  }
}
