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
      if (item == null || item.Invoke == null || item.Invoke.OwnerId != cmd.User.Captureblt)
      {
        return;
      }

      using (LinkEqual query = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        if (item.Invoke.SaveState == TypeFamiliesHandler.Metadata)
        {
          MySqlParameterCollection parameters = query.Command.Parameters;
          parameters.Add(new MySqlParameter(string.Concat(SecurityEnumerator.Created, item.Invoke.Id), item.Invoke.Name));
          parameters.Add(new MySqlParameter(string.Concat(CollectionCode.Mutex, item.Invoke.Id), item.Invoke.Color));
          parameters.Add(new MySqlParameter(string.Concat(MethodCollection.SizeComponent, item.Invoke.Id), item.Invoke.Race));
          query.Execute(string.Concat(new object[]
          {
            StateCreation.Invert, item.Invoke.Id,
            DataInterfaceBase.Demand, item.Invoke.OwnerId,
            DataSession.Renderer, item.Invoke.Id,
            RasCache.Question, item.Invoke.Id,
            ItemConverter.Mui, item.Invoke.Id,
            ArgsAsync.Currency, item.Invoke.Kind,
            DataInterfaceBase.Demand, item.Invoke.Experience,
            DataInterfaceBase.Demand, item.Invoke.Energy,
            DataInterfaceBase.Demand, item.Invoke.Nutrition,
            DataInterfaceBase.Demand, item.Invoke.Respect,
            DataInterfaceBase.Demand, item.Invoke.CreatedTime,
            DataInterfaceBase.Demand, item.Invoke.X,
            DataInterfaceBase.Demand, item.Invoke.Y,
            DataInterfaceBase.Demand, item.Invoke.Z,
            AttributeCachedSecurity.Initially
          }));
        }
        else
        {
          query.Execute(string.Concat(new object[]
          {
            CollectionPrintFont.Unicast, item.Invoke.Experience,
            EventArgsConnect.Nothing, item.Invoke.Energy,
            StatusEnum.TokenUnsupported, item.Invoke.Nutrition,
            ModalDraw.FlagKey, item.Invoke.Respect,
            PolicyVersioning.Token, item.Invoke.Id,
            VersionObjectGrid.MapHdn
          }));
        }
        item.Invoke.SaveState = TypeFamiliesHandler.Frerr;
      }

      cmd.User.Provider.AddPet(item.Invoke);
      rh.Method(item.Non, false);
      item.Mixeddisabled = 0u;
    }
  }
}
