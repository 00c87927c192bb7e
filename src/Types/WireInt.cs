using System;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.Types
{
    public class BaseTree : ArrayInternalElement
    {
        public override void OnPlace(ViewMethod level, CertDefinitionCached path)
        {
        }

        public override void OnRemove(ViewMethod dtfi, CertDefinitionCached index)
        {
        }

        public override void OnUse(ViewMethod selector, CertDefinitionCached prompt, int format, bool filter)
        {
            if (filter)
            {
                EnumSmtp smtp = new EnumSmtp(651u);
                smtp.AppendBytes(WireInt.Encode(0));
                smtp.AppendBytes(WireInt.Encode(5));
                smtp.AppendBytes(WireInt.Encode(1));
                smtp.AppendBytes(WireInt.Encode((int) prompt.Id));
                smtp.AppendBytes(WireInt.Encode(prompt.GetDefinition().SpriteId));
                smtp.AppendBytes(WireInt.Encode((int) prompt.Id));
                selector.Send(smtp);
            }
        }
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    internal static class WireInt
    {
        public static byte[] Encode(int value)
        {
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int sign = (value < 0) ? 4 : 0;
            int remaining = Math.Abs(value);
            buffer[position++] = (byte) (64 + (remaining & 3));
            remaining = remaining >> 2;
            while (remaining != 0)
            {
                length++;
                buffer[position++] = (byte) (64 + (remaining & 63));
                remaining = remaining >> 6;
            }
            buffer[0] = (byte) (buffer[0] | (length << 3) | sign);
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }
    }

    public class CommpropNative : ArrayInternalElement
    {
        public override void OnPlace(ViewMethod itemTrace, CertDefinitionCached len)
        {
        }

        public override void OnRemove(ViewMethod wparam, CertDefinitionCached obj)
        {
        }

        public override void OnUse(ViewMethod com, CertDefinitionCached @out, int timeout, bool exposed)
        {
            DataSafe safe = null;
            if ((com != null) && ((safe = @out.GetRoom().GetUnitByUserId(com.User.Id)) == null))
            {
                return;
            }
            bool rejected = (com != null) && !@out.GetRoom().AreAdjacent(@out.X, @out.Y, safe.X, safe.Y);
            if (rejected)
            {
                if ((com != null) && (safe != null) && safe.CanWalk)
                {
                    try
                    {
                        StateParametersList list = @out.GetFrontTile();
                        safe.WalkTo(list.X, list.Y);
                    }
                    catch
                    {
                    }
                }
                return;
            }
            if (@out.ExtraData == StatdataCompilation.Itemfrompoint)
            {
                return;
            }
            if (timeout != -1)
            {
                @out.ExtraData = StatdataCompilation.Itemfrompoint;
                @out.UpdateState(false, true);
                @out.TickCountdown = 4;
                @out.TickPending = true;
                return;
            }
            @out.ExtraData = HandlerOperatorLookup.Brush;
            @out.UpdateState(true, true);
        }
    }
}

namespace MySql.Data.MySqlClient
{
    using System.Collections.Generic;
    using System.Text;

    public class CollectionName
    {
        public uint Grid = default(uint);
        public uint Label = default(uint);
        public uint Asn = default(uint);
        public uint Settext = default(uint);

        public CollectionName(uint uri, uint bytes, uint invoke, uint key)
        {
            this.Grid = uri;
            this.Label = bytes;
            this.Asn = invoke;
            this.Settext = key;
        }
    }

    public class MutablesResource
    {
        public List<MySql.Data.MySqlClient.Operator> Status = new List<MySql.Data.MySqlClient.Operator>();
    }

    public class StackMouseProtection : IStorageBufferBuffered
    {
        /// <summary>
        /// Offers a tradeable item of the user's inventory, by id, in the user's trade while it is
        /// open: both accepts are cleared and both sides get the offers (108).
        /// </summary>
        public void Handle(ViewMethod session, NumberEventHost message)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null || room.Type == LongData.Web)
                return;
            TraceMailSurrogate trade = room.GetTrade(session.User.Id);
            if (trade == null || trade.Calendar != 1)
                return;
            GenericView side = trade.Locked(session.User.Id);
            MySql.Data.MySqlClient.EffectsQuoter item = session.User.Inventory.GetItem((uint) message.ReadInt());
            if (side == null || item == null || !item.Definition.CanTrade)
                return;
            lock (side.Items)
            {
                if (side.Items.Contains(item))
                    return;
                side.Items.Add(item);
            }
            trade.Type();
            trade.Full();
        }
    }

    public class ToolAssemblyHandler : IStorageBufferBuffered
    {
        public void Handle(ViewMethod lpsz, NumberEventHost value)
        {
            RightHandle handle = FlagsIntroducedNavigator.Game.Rooms.GetRoom(lpsz.User.RoomId);
            if ((handle == null) || !handle.HasRights(lpsz, false))
            {
                return;
            }
            CertDefinitionCached target = handle.GetItem((uint) value.ReadInt());
            if (target != null)
            {
                int num2 = IconDocumentButton.Decode(value.ReadBytes(2));
                string str = FlagsIntroducedNavigator.Encoding.GetString(value.ReadBytes(num2)).Replace(System.Convert.ToChar(1), ' ');
                handle.PlaceWallItem(lpsz, target, false, str);
            }
        }
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    public class SourceBrowser : IStorageBufferBuffered
    {
        public void Handle(ViewMethod @return, NumberEventHost contrast)
        {
            RightHandle handle = FlagsIntroducedNavigator.Game.Rooms.GetRoom(@return.User.RoomId);
            if ((handle == null) || (@return == null))
            {
                return;
            }
            if (@return.User.IsMuted)
            {
                @return.SendAlert(CoreTypes.Port, 0);
                return;
            }
            if (handle.IsMuted)
            {
                return;
            }
            int length = IconDocumentButton.Decode(contrast.ReadBytes(2));
            string message = FlagsIntroducedNavigator.FilterText(FlagsIntroducedNavigator.Encoding.GetString(contrast.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
            string target = message.Split(new char[] { ' ' })[0];
            string text = ActiveNamesItem.Filter((message.Length > target.Length) ? message.Substring(target.Length + 1) : string.Empty);
            DataSafe safe = handle.GetUnitByUserId(@return.User.Id);
            DataSafe safe2 = handle.GetUnitByName(target);
            if (safe == null)
            {
                return;
            }
            TimeSpan span = DateTime.Now - safe.LastChat;
            if (span.TotalSeconds > 4)
            {
                safe.FloodCount = 0;
            }
            if ((span.TotalSeconds < 4) && (safe.FloodCount > 5) && (safe.Bot == null) && !((safe.Bot != null) && (safe.Bot.Kind == ConnectCheck.Trust)))
            {
                EnumSmtp flood = new EnumSmtp(27u);
                flood.AppendBytes(WireInt.Encode(FlagsIntroducedNavigator.Game.Ranks.FloodMuteSeconds[@return.User.Rank]));
                @return.Send(flood);
                return;
            }
            safe.LastChat = DateTime.Now;
            safe.FloodCount++;
            EnumSmtp smtp = new EnumSmtp(25u);
            smtp.AppendBytes(WireInt.Encode(safe.Id));
            smtp.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
            smtp.Body.Add(2);
            smtp.AppendBoolean(false);
            if ((safe != null) && (safe.Bot == null))
            {
                safe.GetSession().Send(smtp);
            }
            safe.Wake();
            if ((safe2 == null) || (safe2.Bot != null))
            {
                return;
            }
            if ((safe2.GetSession().User.IgnoredUserIds.Count > 0) && safe2.GetSession().User.IgnoredUserIds.Contains(@return.User.Id))
            {
                return;
            }
            safe2.GetSession().Send(smtp);
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.Add(new MySqlParameter(EventHebrew.Nocloseprocess, string.Concat(KindOut.InfoNot, safe2.GetSession().User.UserName, SignificantBackgroundStrip.LeftNumber, text)));
                link.Execute(string.Concat(new object[]
                {
                    MibPortableHandles.Allow,
                    @return.User.Id,
                    AttributeServerWritten.TypeAssign,
                    handle.Id,
                    AttributeServerWritten.TypeAssign,
                    DateTime.Now.Hour,
                    AttributeServerWritten.TypeAssign,
                    DateTime.Now.Minute,
                    SoapInfo.PortTimeout,
                    @return.User.UserName,
                    AttributeServerWritten.TypeAssign,
                    DateTime.Now.ToLongDateString(),
                    StyleClr.DescrCollection
                }));
            }
        }
    }
}

namespace MySql.Data.MySqlClient
{
    public class DuplicateRcw : IStorageBufferBuffered
    {
        public void Handle(ViewMethod home, NumberEventHost sinks)
        {
            RightHandle handle = FlagsIntroducedNavigator.Game.Rooms.GetRoom(home.User.RoomId);
            if ((handle == null) || !handle.HasRights(home, true))
            {
                return;
            }
            uint num = (uint) sinks.ReadInt();
            DataSafe safe = handle.GetUnitByUserId(num);
            if ((safe != null) && (safe.Bot == null) && !safe.GetSession().User.HasRight(FaultEvent.TableDescr))
            {
                handle.Bans.Add(num, FlagsIntroducedNavigator.UnixTime());
                handle.Leave(safe.GetSession(), true, true, false);
            }
        }
    }
}
