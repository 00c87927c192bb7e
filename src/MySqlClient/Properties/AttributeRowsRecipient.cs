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
        .Set.GetRoom(cmd.Ignore.Msg)) == null)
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

      uint id = (uint)reader.Binding();
      DataSafe item = rh.Lock(id);
      if (item == null || item.Invoke == null || item.Invoke.TypeDefault != cmd.Ignore.Captureblt)
      {
        return;
      }

      using (LinkEqual query = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        if (item.Invoke.Char == TypeFamiliesHandler.Metadata)
        {
          MySqlParameterCollection parameters = query.Command.Parameters;
          parameters.Add(new MySqlParameter(string.Concat(SecurityEnumerator.Created, item.Invoke.Type), item.Invoke.Point));
          parameters.Add(new MySqlParameter(string.Concat(CollectionCode.Mutex, item.Invoke.Type), item.Invoke.Subdev));
          parameters.Add(new MySqlParameter(string.Concat(MethodCollection.SizeComponent, item.Invoke.Type), item.Invoke.Locale));
          query.Get(string.Concat(new object[]
          {
            StateCreation.Invert, item.Invoke.Type,
            DataInterfaceBase.Demand, item.Invoke.TypeDefault,
            DataSession.Renderer, item.Invoke.Type,
            RasCache.Question, item.Invoke.Type,
            ItemConverter.Mui, item.Invoke.Type,
            ArgsAsync.Currency, item.Invoke.Num,
            DataInterfaceBase.Demand, item.Invoke.Signalled,
            DataInterfaceBase.Demand, item.Invoke.Boundary,
            DataInterfaceBase.Demand, item.Invoke.Font,
            DataInterfaceBase.Demand, item.Invoke.Oid,
            DataInterfaceBase.Demand, item.Invoke.File,
            DataInterfaceBase.Demand, item.Invoke.Critical,
            DataInterfaceBase.Demand, item.Invoke.Rva,
            DataInterfaceBase.Demand, item.Invoke.Column,
            AttributeCachedSecurity.Initially
          }));
        }
        else
        {
          query.Get(string.Concat(new object[]
          {
            CollectionPrintFont.Unicast, item.Invoke.Signalled,
            EventArgsConnect.Nothing, item.Invoke.Boundary,
            StatusEnum.TokenUnsupported, item.Invoke.Font,
            ModalDraw.FlagKey, item.Invoke.Oid,
            PolicyVersioning.Token, item.Invoke.Type,
            VersionObjectGrid.MapHdn
          }));
        }
        item.Invoke.Char = TypeFamiliesHandler.Frerr;
      }

      cmd.Ignore.Provider.AddPet(item.Invoke);
      rh.Method(item.Non, false);
      item.Mixeddisabled = 0u;
    }
  }
}
