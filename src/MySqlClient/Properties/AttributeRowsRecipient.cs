using System;
using System.Data.Common;
using Microsoft.Win32;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
  public class AttributeRowsRecipient : IStorageBufferBuffered
  {
    public void Get(ViewMethod cmd, NumberEventHost reader)
    {
      RightHandle rh;
      if ((rh = FlagsIntroducedNavigator.Game
        .Rooms.GetRoom(cmd.User.Msg)) == null)
      {
        return;
      }
      if (rh.Unmanaged == LongData.Web)
      {
        return;
      }
      if (!rh.Eto && !rh.Hash(cmd, true))
      {
        return;
      }

      uint id = (uint)reader.ReadInt();
      DataSafe item = rh.Lock(id);
      if (item == null || item.Pet == null || item.Pet.OwnerId != cmd.User.Captureblt)
      {
        return;
      }

      using (LinkEqual query = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        if (item.Pet.SaveState == TypeFamiliesHandler.Metadata)
        {
          MySqlParameterCollection parameters = query.Command.Parameters;
          parameters.Add(new MySqlParameter(string.Concat(SecurityEnumerator.Created, item.Pet.Id), item.Pet.Name));
          parameters.Add(new MySqlParameter(string.Concat(CollectionCode.Mutex, item.Pet.Id), item.Pet.Color));
          parameters.Add(new MySqlParameter(string.Concat(MethodCollection.SizeComponent, item.Pet.Id), item.Pet.Race));
          query.Execute(string.Concat(new object[]
          {
            StateCreation.Invert, item.Pet.Id,
            DataInterfaceBase.Demand, item.Pet.OwnerId,
            DataSession.Renderer, item.Pet.Id,
            RasCache.Question, item.Pet.Id,
            ItemConverter.Mui, item.Pet.Id,
            ArgsAsync.Currency, item.Pet.Kind,
            DataInterfaceBase.Demand, item.Pet.Experience,
            DataInterfaceBase.Demand, item.Pet.Energy,
            DataInterfaceBase.Demand, item.Pet.Nutrition,
            DataInterfaceBase.Demand, item.Pet.Respect,
            DataInterfaceBase.Demand, item.Pet.CreatedTime,
            DataInterfaceBase.Demand, item.Pet.X,
            DataInterfaceBase.Demand, item.Pet.Y,
            DataInterfaceBase.Demand, item.Pet.Z,
            AttributeCachedSecurity.Initially
          }));
        }
        else
        {
          query.Execute(string.Concat(new object[]
          {
            CollectionPrintFont.Unicast, item.Pet.Experience,
            EventArgsConnect.Nothing, item.Pet.Energy,
            StatusEnum.TokenUnsupported, item.Pet.Nutrition,
            ModalDraw.FlagKey, item.Pet.Respect,
            PolicyVersioning.Token, item.Pet.Id,
            VersionObjectGrid.MapHdn
          }));
        }
        item.Pet.SaveState = TypeFamiliesHandler.Frerr;
      }

      cmd.User.Provider.AddPet(item.Pet);
      rh.Method(item.Id, false);
      item.RoomId = 0u;
    }
  }
}
