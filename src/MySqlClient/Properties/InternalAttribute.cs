using System;
using System.Collections.Generic;
using System.Text;

namespace MySql.Data.MySqlClient.Properties {
    public class InternalAttribute : MySql.Data.Types.IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            MagelistdrawparamsConverterControl game;
            MySql.Data.Types.RightHandle room;
            if ((room = (game = FlagsIntroducedNavigator.Game).Rooms.GetRoom(session.User.RoomId)) == null) {
                return;
            }
            if (session.User.DailyRespectPoints <= 0) {
                return;
            }
            DataSafe target = room.GetUnitByUserId((uint)request.ReadInt());
            if (target == null || target.GetSession().User.Id == session.User.Id || target.Bot != null) {
                return;
            }
            session.User.DailyRespectPoints--;
            session.User.RespectGiven++;
            target.GetSession().User.Respect++;
            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database)) {
                db.Execute(string.Concat(PacketsStackAttr.Friday, target.GetSession().User.Id, MySql.Data.Types.DataParameter.Link));
                db.Execute(string.Concat(BoxConvention.FromPrinted, session.User.Id, MySql.Data.Types.DataParameter.Link));
                db.Execute(string.Concat(MySql.Data.Types.SuppressCyclical.NetImage, session.User.Id, MySql.Data.Types.DataParameter.Link));
            }
            EnumSmtp message = new EnumSmtp(440u);
            {
                int value = (int)target.GetSession().User.Id;
                byte[] buffer = new byte[6];
                int position = 0;
                int length = 1;
                int header = value < 0 ? 4 : 0;
                int rest = Math.Abs(value);
                buffer[position++] = (byte)(64 + (rest & 3));
                for (rest >>= 2; rest != 0; rest >>= 6) {
                    length++;
                    buffer[position++] = (byte)(64 + (rest & 63));
                }
                buffer[0] = (byte)(buffer[0] | length << 3 | header);
                byte[] encoded = new byte[length];
                Array.Copy(buffer, encoded, length);
                message.AppendBytes(encoded);
            }
            {
                int value = target.GetSession().User.Respect;
                byte[] buffer = new byte[6];
                int position = 0;
                int length = 1;
                int header = value < 0 ? 4 : 0;
                int rest = Math.Abs(value);
                buffer[position++] = (byte)(64 + (rest & 3));
                for (rest >>= 2; rest != 0; rest >>= 6) {
                    length++;
                    buffer[position++] = (byte)(64 + (rest & 63));
                }
                buffer[0] = (byte)(buffer[0] | length << 3 | header);
                byte[] encoded = new byte[length];
                Array.Copy(buffer, encoded, length);
                message.AppendBytes(encoded);
            }
            room.SendToAll(message, null);
            if (session.User.RespectGiven == 100) {
                (game = FlagsIntroducedNavigator.Game).Achievements.Unlock(session, 8u, 1);
            }
            int level = 0;
            switch (target.GetSession().User.Respect) {
                case 1: level = 1; break;
                case 6: level = 2; break;
                case 16: level = 3; break;
                case 66: level = 4; break;
                case 166: level = 5; break;
                case 366: level = 6; break;
                case 566: level = 7; break;
                case 766: level = 8; break;
                case 966: level = 9; break;
                case 1116: level = 10; break;
            }
            if (level > 0) {
                (game = FlagsIntroducedNavigator.Game).Achievements.Unlock(target.GetSession(), 14u, level);
            }
            if (session.User.QuestId == 5u) {
                (game = FlagsIntroducedNavigator.Game).Quests.AddProgress(5u, session);
            }
        }

        public InternalAttribute() {
        }
    }
}
namespace MySql.Data.MySqlClient {
    public class DllResultObject : MySql.Data.Types.IStorageBufferBuffered {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request) {
            MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null || !room.HasRights(session, true) || room.MoodLight == null) {
                return;
            }
            MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(365u);
            {
                int value = room.MoodLight.Presets.Count;
                byte[] buffer = new byte[6];
                int position = 0;
                int length = 1;
                int header = value < 0 ? 4 : 0;
                int rest = Math.Abs(value);
                buffer[position++] = (byte)(64 + (rest & 3));
                for (rest >>= 2; rest != 0; rest >>= 6) {
                    length++;
                    buffer[position++] = (byte)(64 + (rest & 63));
                }
                buffer[0] = (byte)(buffer[0] | length << 3 | header);
                byte[] encoded = new byte[length];
                Array.Copy(buffer, encoded, length);
                message.AppendBytes(encoded);
            }
            {
                int value = room.MoodLight.CurrentPreset;
                byte[] buffer = new byte[6];
                int position = 0;
                int length = 1;
                int header = value < 0 ? 4 : 0;
                int rest = Math.Abs(value);
                buffer[position++] = (byte)(64 + (rest & 3));
                for (rest >>= 2; rest != 0; rest >>= 6) {
                    length++;
                    buffer[position++] = (byte)(64 + (rest & 63));
                }
                buffer[0] = (byte)(buffer[0] | length << 3 | header);
                byte[] encoded = new byte[length];
                Array.Copy(buffer, encoded, length);
                message.AppendBytes(encoded);
            }
            int index = 0;
            foreach (MySql.Data.MySqlClient.Properties.SupportNtlmHandler preset in room.MoodLight.Presets) {
                index++;
                {
                    int value = index;
                    byte[] buffer = new byte[6];
                    int position = 0;
                    int length = 1;
                    int header = value < 0 ? 4 : 0;
                    int rest = Math.Abs(value);
                    buffer[position++] = (byte)(64 + (rest & 3));
                    for (rest >>= 2; rest != 0; rest >>= 6) {
                        length++;
                        buffer[position++] = (byte)(64 + (rest & 63));
                    }
                    buffer[0] = (byte)(buffer[0] | length << 3 | header);
                    byte[] encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    message.AppendBytes(encoded);
                }
                string state = preset.BackgroundOnly ? MySql.Data.Types.ToolTray.Isolation : MySql.Data.MySqlClient.Properties.HandlerOperatorLookup.Brush;
                {
                    int value = int.Parse(state) + 1;
                    byte[] buffer = new byte[6];
                    int position = 0;
                    int length = 1;
                    int header = value < 0 ? 4 : 0;
                    int rest = Math.Abs(value);
                    buffer[position++] = (byte)(64 + (rest & 3));
                    for (rest >>= 2; rest != 0; rest >>= 6) {
                        length++;
                        buffer[position++] = (byte)(64 + (rest & 63));
                    }
                    buffer[0] = (byte)(buffer[0] | length << 3 | header);
                    byte[] encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    message.AppendBytes(encoded);
                }
                message.AppendRawText(preset.Color, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                {
                    int value = preset.Intensity;
                    byte[] buffer = new byte[6];
                    int position = 0;
                    int length = 1;
                    int header = value < 0 ? 4 : 0;
                    int rest = Math.Abs(value);
                    buffer[position++] = (byte)(64 + (rest & 3));
                    for (rest >>= 2; rest != 0; rest >>= 6) {
                        length++;
                        buffer[position++] = (byte)(64 + (rest & 63));
                    }
                    buffer[0] = (byte)(buffer[0] | length << 3 | header);
                    byte[] encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    message.AppendBytes(encoded);
                }
            }
            session.Send(message);
        }

        public DllResultObject() {
        }
    }
}
namespace MySql.Data.MySqlClient.Properties {
    public class InvalidCng : MySql.Data.Types.IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            uint roomId = (uint)request.ReadInt();
            MagelistdrawparamsConverterControl game = FlagsIntroducedNavigator.Game;
            AttributeServer roomData = game.Rooms.GetRoomData(roomId);
            EnumSmtp message;
            if (roomData != null && session.User.FavouriteRoomIds.Count < 30 && !session.User.FavouriteRoomIds.Contains(roomId) && !(roomData.Type == MySql.Data.Types.LongData.Web)) {
                message = new EnumSmtp(459u);
                {
                    int value = (int)roomId;
                    byte[] buffer = new byte[6];
                    int position = 0;
                    int length = 1;
                    int header = value < 0 ? 4 : 0;
                    int rest = Math.Abs(value);
                    buffer[position++] = (byte)(64 + (rest & 3));
                    for (rest >>= 2; rest != 0; rest >>= 6) {
                        length++;
                        buffer[position++] = (byte)(64 + (rest & 63));
                    }
                    buffer[0] = (byte)(buffer[0] | length << 3 | header);
                    byte[] encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    message.AppendBytes(encoded);
                }
                message.AppendBoolean(true);
                session.Send(message);
                session.User.FavouriteRoomIds.Add(roomId);
                using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database)) {
                    db.Execute(string.Concat(CompletedEntry.SyncLime, session.User.Id, MySql.Data.Types.AttributeServerWritten.TypeAssign, roomId, StyleClr.DescrCollection));
                }
                return;
            }
            message = new EnumSmtp(33u);
            {
                int value = -9001;
                byte[] buffer = new byte[6];
                int position = 0;
                int length = 1;
                int header = value < 0 ? 4 : 0;
                int rest = Math.Abs(value);
                buffer[position++] = (byte)(64 + (rest & 3));
                for (rest >>= 2; rest != 0; rest >>= 6) {
                    length++;
                    buffer[position++] = (byte)(64 + (rest & 63));
                }
                buffer[0] = (byte)(buffer[0] | length << 3 | header);
                byte[] encoded = new byte[length];
                Array.Copy(buffer, encoded, length);
                message.AppendBytes(encoded);
            }
            session.Send(message);
        }

        public InvalidCng() {
        }
    }
    public class AddressProvPool : MySql.Data.Types.IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            MySql.Data.Types.StoreSeparatorCyclical connection = session.Connection;
            ComboPreference navigator = FlagsIntroducedNavigator.Game.Navigator;
            int category = 0;
            Encoding encoding = Encoding.ASCII;
            int length = IconDocumentButton.Decode(request.ReadBytes(2));
            int.TryParse(encoding.GetString(request.ReadBytes(length)).Replace(Convert.ToChar(1), ' '), out category);
            connection.Send(navigator.GetRoomList(session, category));
        }

        public AddressProvPool() {
        }
    }
}
namespace MySql.Data.Types {
    public class TypeAlgorithm : IStorageBufferBuffered {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request) {
            RightHandle room = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null || !room.HasRights(session, true) || room.Event == null) {
                return;
            }
            Encoding encoding = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Encoding;
            int category = request.ReadInt();
            int length = MySql.Data.MySqlClient.IconDocumentButton.Decode(request.ReadBytes(2));
            string name = MySql.Data.MySqlClient.FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
            length = MySql.Data.MySqlClient.IconDocumentButton.Decode(request.ReadBytes(2));
            string description = MySql.Data.MySqlClient.FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false);
            int count = request.ReadInt();
            room.Event.Category = category;
            room.Event.Name = name;
            room.Event.Description = description;
            room.Event.Tags = new List<string>();
            for (int i = 0; i < count; i++) {
                length = MySql.Data.MySqlClient.IconDocumentButton.Decode(request.ReadBytes(2));
                room.Event.Tags.Add(MySql.Data.MySqlClient.FlagsIntroducedNavigator.FilterText(encoding.GetString(request.ReadBytes(length)).Replace(System.Convert.ToChar(1), ' '), false, false));
            }
            room.SendToAll(room.Event.Serialize(session), null);
        }

        public TypeAlgorithm() {
        }
    }

    /// <summary>
    /// Creates the event of the user's room when the user owns it and it has none; the edit
    /// (TypeAlgorithm), which reads the same message, fills it in and sends it (370).
    /// </summary>
    public class RoomEventCreate : IStorageBufferBuffered {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request) {
            RightHandle room = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room == null || !room.HasRights(session, true) || room.Event != null) {
                return;
            }
            room.Event = new MySql.Data.MySqlClient.Properties.HandleReadPerf(room.Id, string.Empty, string.Empty, 0, new List<string>());
            new TypeAlgorithm().Handle(session, request);
        }
    }
}
namespace MySql.Data.MySqlClient.Properties {
    public class ErrorCompletedXml : MySql.Data.Types.IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
            if (session.User.Messenger != null) {
                session.Send(session.User.Messenger.SerializeUpdate());
            }
        }

        public ErrorCompletedXml() {
        }
    }
    public class DomCanon : MySql.Data.Types.IStorageBufferBuffered {
        public void Handle(ViewMethod session, NumberEventHost request) {
        }

        public DomCanon() {
        }
    }
}
namespace MySql.Data.Types {
    public class ManagerMethod : IStorageBufferBuffered {
        public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request) {
            RightHandle room = MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(session.User.RoomId);
            if (room != null && !(room.Type == LongData.Web)) {
                room.EndTrade(session.User.Id);
            }
        }

        public ManagerMethod() {
        }
    }
}
