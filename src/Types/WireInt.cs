using System;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.Types
{
    public class BaseTree : ArrayInternalElement
    {
        public override void OnPlace(ViewMethod session, CertDefinitionCached item)
        {
        }

        public override void OnRemove(ViewMethod session, CertDefinitionCached item)
        {
        }

        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            if (hasRights)
            {
                EnumSmtp message = new EnumSmtp(651u);
                message.AppendBytes(WireInt.Encode(0));
                message.AppendBytes(WireInt.Encode(5));
                message.AppendBytes(WireInt.Encode(1));
                message.AppendBytes(WireInt.Encode((int) item.Id));
                message.AppendBytes(WireInt.Encode(item.GetDefinition().SpriteId));
                message.AppendBytes(WireInt.Encode((int) item.Id));
                session.Send(message);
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
        public override void OnPlace(ViewMethod session, CertDefinitionCached item)
        {
        }

        public override void OnRemove(ViewMethod session, CertDefinitionCached item)
        {
        }

        public override void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            DataSafe unit = null;
            if ((session != null) && ((unit = item.GetRoom().GetUnitByUserId(session.User.Id)) == null))
            {
                return;
            }
            bool rejected = (session != null) && !item.GetRoom().AreAdjacent(item.X, item.Y, unit.X, unit.Y);
            if (rejected)
            {
                if ((session != null) && (unit != null) && unit.CanWalk)
                {
                    try
                    {
                        StateParametersList front = item.GetFrontTile();
                        unit.WalkTo(front.X, front.Y);
                    }
                    catch
                    {
                    }
                }
                return;
            }
            if (item.ExtraData == StatdataCompilation.Itemfrompoint)
            {
                return;
            }
            if (request != -1)
            {
                item.ExtraData = StatdataCompilation.Itemfrompoint;
                item.UpdateState(false, true);
                item.TickCountdown = 4;
                item.TickPending = true;
                return;
            }
            item.ExtraData = HandlerOperatorLookup.Brush;
            item.UpdateState(true, true);
        }
    }
}

namespace MySql.Data.MySqlClient
{
    using System.Collections.Generic;
    using System.Text;

    public class CollectionName
    {
        public uint Id = default(uint);
        public uint Amount = default(uint);
        public uint DefinitionId = default(uint);
        public uint Level = default(uint);

        public CollectionName(uint id, uint amount, uint definitionId, uint level)
        {
            this.Id = id;
            this.Amount = amount;
            this.DefinitionId = definitionId;
            this.Level = level;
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
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null || room.Type == LongData.Web)
                return;
            TraceMailSurrogate trade = room.GetTrade(session.User.Id);
            if (trade == null || trade.Stage != 1)
                return;
            GenericView side = trade.GetSide(session.User.Id);
            MySql.Data.MySqlClient.EffectsQuoter item = session.User.Inventory.GetItem((uint) request.ReadInt());
            if (side == null || item == null || !item.Definition.CanTrade)
                return;
            lock (side.Items)
            {
                if (side.Items.Contains(item))
                    return;
                side.Items.Add(item);
            }
            trade.ClearAccepted();
            trade.SendOffers();
        }
    }

    public class ToolAssemblyHandler : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if ((room == null) || !room.HasRights(session, false))
            {
                return;
            }
            CertDefinitionCached item = room.GetItem((uint) request.ReadInt());
            if (item != null)
            {
                int length = IconDocumentButton.Decode(request.ReadBytes(2));
                string wallPosition = FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' ');
                room.PlaceWallItem(session, item, false, wallPosition);
            }
        }
    }
}

namespace MySql.Data.MySqlClient.Properties
{
    public class SourceBrowser : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if ((room == null) || (session == null))
            {
                return;
            }
            if (session.User.IsMuted)
            {
                session.SendAlert(CoreTypes.Port, 0);
                return;
            }
            if (room.IsMuted)
            {
                return;
            }
            int length = IconDocumentButton.Decode(request.ReadBytes(2));
            string message = FlagsIntroducedNavigator.FilterText(FlagsIntroducedNavigator.Encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
            string targetName = message.Split(new char[] { ' ' })[0];
            string text = ActiveNamesItem.Filter((message.Length > targetName.Length) ? message.Substring(targetName.Length + 1) : string.Empty);
            DataSafe unit = room.GetUnitByUserId(session.User.Id);
            DataSafe targetUnit = room.GetUnitByName(targetName);
            if (unit == null)
            {
                return;
            }
            TimeSpan span = DateTime.Now - unit.LastChat;
            if (span.TotalSeconds > 4)
            {
                unit.FloodCount = 0;
            }
            if ((span.TotalSeconds < 4) && (unit.FloodCount > 5) && (unit.Bot == null) && !((unit.Bot != null) && (unit.Bot.Kind == ConnectCheck.Trust)))
            {
                EnumSmtp flood = new EnumSmtp(27u);
                flood.AppendBytes(WireInt.Encode(FlagsIntroducedNavigator.Game.Ranks.FloodMuteSeconds[session.User.Rank]));
                session.Send(flood);
                return;
            }
            unit.LastChat = DateTime.Now;
            unit.FloodCount++;
            EnumSmtp whisper = new EnumSmtp(25u);
            whisper.AppendBytes(WireInt.Encode(unit.Id));
            whisper.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
            whisper.Body.Add(2);
            whisper.AppendBoolean(false);
            if ((unit != null) && (unit.Bot == null))
            {
                unit.GetSession().Send(whisper);
            }
            unit.Wake();
            if ((targetUnit == null) || (targetUnit.Bot != null))
            {
                return;
            }
            if ((targetUnit.GetSession().User.IgnoredUserIds.Count > 0) && targetUnit.GetSession().User.IgnoredUserIds.Contains(session.User.Id))
            {
                return;
            }
            targetUnit.GetSession().Send(whisper);
            using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                link.Command.Parameters.Add(new MySqlParameter(EventHebrew.Nocloseprocess, string.Concat(KindOut.InfoNot, targetUnit.GetSession().User.UserName, SignificantBackgroundStrip.LeftNumber, text)));
                link.Execute(string.Concat(new object[]
                {
                    MibPortableHandles.Allow,
                    session.User.Id,
                    AttributeServerWritten.TypeAssign,
                    room.Id,
                    AttributeServerWritten.TypeAssign,
                    DateTime.Now.Hour,
                    AttributeServerWritten.TypeAssign,
                    DateTime.Now.Minute,
                    SoapInfo.PortTimeout,
                    session.User.UserName,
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
        public void Handle(ViewMethod session, NumberEventHost request)
        {
            RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if ((room == null) || !room.HasRights(session, true))
            {
                return;
            }
            uint userId = (uint) request.ReadInt();
            DataSafe unit = room.GetUnitByUserId(userId);
            if ((unit != null) && (unit.Bot == null) && !unit.GetSession().User.HasRight(FaultEvent.TableDescr))
            {
                room.Bans.Add(userId, FlagsIntroducedNavigator.UnixTime());
                room.Leave(unit.GetSession(), true, true, false);
            }
        }
    }
}
