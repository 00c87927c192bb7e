/*
 * Moves a pet the caller owns out of the current room and into the caller's inventory. The pet's
 * record is saved first: an insert when its SaveState is Metadata, otherwise an update of
 * experience, energy, nutrition and respect. The pet is then added to the inventory, its unit is
 * removed from the room, and RoomId is zeroed. Each guard simply returns, so a refused request
 * changes nothing.
 */
using System;
using System.Data.Common;
using Microsoft.Win32;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class AttributeRowsRecipient : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      RightHandle room;
      if ((room = FlagsIntroducedNavigator.Game
        .Rooms.GetRoom(session.User.RoomId)) == null)
      {
        return;
      }
      // Rooms of type LongData.Web never allow this action.
      if (room.Type == LongData.Web)
      {
        return;
      }
      // If the room disallows pets, the caller needs room rights, checked through HasRights with
      // true.
      if (!room.AllowPets && !room.HasRights(session, true))
      {
        return;
      }

      uint petId = (uint)request.ReadInt();
      DataSafe unit = room.GetUnitByPetId(petId);
      // The unit must exist, hold a pet, and be owned by the caller. A pet id that belongs to
      // someone else is ignored.
      if (unit == null || unit.Pet == null || unit.Pet.OwnerId != session.User.Id)
      {
        return;
      }

      using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        if (unit.Pet.SaveState == TypeFamiliesHandler.Metadata)
        {
          // Name, color and race are bound as parameters rather than concatenated. Each parameter
          // name ends with the pet id and is expected to match a placeholder in the statement
          // fragments below.
          MySqlParameterCollection parameters = db.Command.Parameters;
          parameters.Add(new MySqlParameter(string.Concat(SecurityEnumerator.Created, unit.Pet.Id), unit.Pet.Name));
          parameters.Add(new MySqlParameter(string.Concat(CollectionCode.Mutex, unit.Pet.Id), unit.Pet.Color));
          parameters.Add(new MySqlParameter(string.Concat(MethodCollection.SizeComponent, unit.Pet.Id), unit.Pet.Race));
          db.Execute(string.Concat(new object[]
          {
            StateCreation.Invert, unit.Pet.Id,
            DataInterfaceBase.Demand, unit.Pet.OwnerId,
            DataSession.Renderer, unit.Pet.Id,
            RasCache.Question, unit.Pet.Id,
            ItemConverter.Mui, unit.Pet.Id,
            ArgsAsync.Currency, unit.Pet.Kind,
            DataInterfaceBase.Demand, unit.Pet.Experience,
            DataInterfaceBase.Demand, unit.Pet.Energy,
            DataInterfaceBase.Demand, unit.Pet.Nutrition,
            DataInterfaceBase.Demand, unit.Pet.Respect,
            DataInterfaceBase.Demand, unit.Pet.CreatedTime,
            DataInterfaceBase.Demand, unit.Pet.X,
            DataInterfaceBase.Demand, unit.Pet.Y,
            DataInterfaceBase.Demand, unit.Pet.Z,
            AttributeCachedSecurity.Initially
          }));
        }
        else
        {
          db.Execute(string.Concat(new object[]
          {
            CollectionPrintFont.Unicast, unit.Pet.Experience,
            EventArgsConnect.Nothing, unit.Pet.Energy,
            StatusEnum.TokenUnsupported, unit.Pet.Nutrition,
            ModalDraw.FlagKey, unit.Pet.Respect,
            PolicyVersioning.Token, unit.Pet.Id,
            VersionObjectGrid.MapHdn
          }));
        }
        // Set after either statement, so a later save of the same pet takes the update branch and
        // not the insert.
        unit.Pet.SaveState = TypeFamiliesHandler.Frerr;
      }

      // The pet reaches the inventory before its unit leaves the room. RemoveUnitAt is called with
      // false.
      session.User.Inventory.AddPet(unit.Pet);
      room.RemoveUnitAt(unit.Id, false);
      unit.RoomId = 0u;
    }
  }
}
