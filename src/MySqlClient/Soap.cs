/*
 * Answers a request for pet information. It reads a pet id and, if the user's room exists and is
 * not of type Web, sends the information from the pet's unit in the room. Otherwise it loads a
 * database row for that id and builds a pet object from it.
 */
using System.Data;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient {
    public class Soap : IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            uint petId = (uint)request.ReadInt();
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            // A missing room or a room of type Web ends the request with no reply.
            if (room == null || room.Type == LongData.Web)
                return;
            DataSafe unit = room.GetUnitByPetId(petId);
            // A pet whose unit is in the room is answered from memory, and the database is skipped.
            if (unit != null && unit.Pet != null) {
                session.Send(unit.Pet.SerializeInfo());
                return;
            }
            DataRow dataRow = null;
            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database)) {
                db.Command.Parameters.Add(new MySqlParameter(Export.Lmem, petId));
                dataRow = db.GetRow(ComrectArgsEvent.RequestMask);
            }
            // When no row comes back, nothing is sent.
            if (dataRow == null)
                return;
            session.Send(FlagsIntroducedNavigator.Game.Catalogue.Expression(dataRow).SerializeInfo());
        }
    }
}
