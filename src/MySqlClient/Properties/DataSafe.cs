using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using MySql.Data.Types;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient.Properties
{
	public class DataSafe
	{
        #region 

		public bool Disconnect;
        public bool CanWalk;
        public bool IsDrawnIn;
        public bool IsHidden = false;
        public bool Ignore;
        public bool Default;
        public bool IsStepping;
        public bool Prefix;
        public bool HasGoal;
        public bool NeedsUpdate;
        public bool IsIdle;
        public bool Index;
        public bool IsWalking;
		public byte Descriptor = 3;
		public DocinfoStackArray Pet;
		public Types.ModuleSafe Bot=null;
        public EncodingHiveDraw Ai;
        public DateTime LastChat;
		public Dictionary<string, string> Statuses = new Dictionary<string, string>();

        public double Z;
        public double NextZ;
        
		public SponsorHuffmanGlyph Orientation = SponsorHuffmanGlyph.Serialization;
        public int Id;
		public int IdleCount=0;
		public int X=0;
		public int GoalY = 0;
		public int Y=0;
        public int NextX;
        public int FloodCount;
        public int NextY;
		public int Location=0;
		public int With=0;		
		public int HeadRotation=0;
		public int CarryItemId = 0;
		public int CarryTicks=0;
        public int Rotation=0;
		public int GoalX=0;
        public int Port = 0;
        public int RequestedX;
        public int RequestedY;
		public int TeleportCountdown=-1;
        public int Keyboard=0;
        public int Layout = 0;

        public uint UserId, RoomId;
        #endregion


		public DataSafe(uint userId, uint roomId, int id, bool offset)
		{
			this.UserId = userId;
			this.RoomId = roomId;
			this.Id=id;
            IsDrawnIn=false;
            CanWalk = true;
            Ignore=offset;
			NeedsUpdate=true;
		}

        /// <summary>
        /// Writes a signed integer as a variable-length run of bytes, each carrying 64 plus a small
        /// payload. The first byte holds the low 2 bits of the magnitude, the sign flag (4) and the
        /// byte count shifted left by 3, and every later byte holds 6 more bits. Example: 100 gives
        /// 64+(100&amp;3)=64, then 100&gt;&gt;2=25 gives 64+25=89, then 25&gt;&gt;6=0 ends the
        /// loop. That makes two bytes, so the first becomes 64|16 = 80, and the output is {80, 89}.
        /// </summary>
        private static void AppendNumber(EnumSmtp message, int number)
        {
            byte[] buffer = new byte[6];
            int position = 0;
            int length = 1;
            int sign = number < 0 ? 4 : 0;

            // Math.Abs throws OverflowException for int.MinValue, so that value can never be
            // encoded.
            int remaining = Math.Abs(number);
            buffer[position++] = (byte)(64 + (remaining & 3));
            // The first pass shifts by 2 because the first byte only has room for 2 payload bits.
            // Every later pass shifts by 6.
            for (int shift = 2; (number = remaining >> shift) != 0; shift = 6)
            {
                length++;
                buffer[position++] = (byte)(64 + (number & 0x3f));
                remaining = number;
            }
            // The count and sign are merged into the first byte only after the loop, because the
            // loop is what determines how many bytes are needed. Six bytes are always enough,
            // since 2 + 5×6 bits covers every int magnitude.
            buffer[0] = (byte)(buffer[0] | length << 3 | sign);

            // Only the bytes that were filled are copied, so the packet never receives the unused
            // trailing zeros of the scratch buffer.
            byte[] result = new byte[length];
            for (int k = 0; k < length; k++)
                result[k] = buffer[k];

            message.AppendBytes(result);
        }

        /// <summary>
        /// A string field is the text followed by a terminating byte of value 2.
        /// </summary>
        private static void AppendText(EnumSmtp message, string text)
        {
            message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
        }

		/// <summary>
		/// Clears IdleCount and, only when IsIdle is set, clears IsIdle and broadcasts message 0x1ee
		/// with this occupant's Id to the whole room. IsIdle is cleared before the send, so
		/// repeated calls broadcast only once.
		/// </summary>
		public void Wake()
		{
			IdleCount=0;

			if(IsIdle)
			{
				IsIdle=false;

                EnumSmtp message = new EnumSmtp(RightHandle.IdleMessage);
                AppendNumber(message, Id);
                message.AppendBoolean(false);

                FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).SendToAll(message, null);
			}
		}

        /// <summary>
        /// Handles one chat line from this occupant. shout chooses between message type 26 and type
        /// 24. rawText keeps the raw text for the database log before the text is filtered.
        /// </summary>
        public void Chat(ViewMethod session, string text, bool shout)
        {
            string rawText = text;

            // When session is present and its Rank is below 5, the message is dropped whenever the
            // room's IsMuted flag is set.
            if ((session != null) && (session.User.Rank < 5) && FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).IsMuted)
                return;

            // Wake runs before any sending, so a pending IsIdle broadcast goes out ahead of the
            // chat message.
            this.Wake();

            if (this.Bot == null && GetSession().User.IsMuted)
            {
                GetSession().SendAlert(CoreTypes.Port, 0);
                return;
            }

            // A leading RestrictionClipboard.Culture marks a command. If TryCommand handles it,
            // nothing is broadcast or logged.
            if ((text.StartsWith(RestrictionClipboard.Culture)) && (session != null) && (ActiveNamesItem.TryCommand(session, text.Substring(1))))
            {
                return;
            }

            uint messageId = 24;
            if (shout) messageId = 26;

            // A gap of exactly 4 seconds matches neither test and leaves FloodCount unchanged.
            TimeSpan sinceLast = DateTime.Now - this.LastChat;
            if (sinceLast.TotalSeconds > 4)
                this.FloodCount = 0;

            // This flood check applies only to occupants where Bot is null, and only after
            // more than 5 messages in a short run. The reply carries the FloodMuteSeconds entry
            // indexed by the sender's Rank.
            if (sinceLast.TotalSeconds < 4 && this.FloodCount > 5 && this.Bot == null)
            {
                EnumSmtp flood = new EnumSmtp(27u);
                uint rank = session.User.Rank;
                AppendNumber(flood, FlagsIntroducedNavigator.Game.Ranks.FloodMuteSeconds[rank]);
                GetSession().Send(flood);
                return;
            }

            // The timestamp and counter are updated only for messages that pass the flood check.
            LastChat = DateTime.Now;
            FloodCount++;

            text = ActiveNamesItem.Filter(text);

            // When the room's FireSaysTriggers handles the text, it is passed back to the sender through WhisperToSelf
            // and nothing is broadcast.
            if (FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).FireSaysTriggers(this, text))
            {
                if (this.Bot == null)
                    session.User.WhisperToSelf(text);
            }
            else
            {
                EnumSmtp message = new EnumSmtp(messageId);
                AppendNumber(message, Id);

                // Only text containing one of these markers is split on spaces. Each word that
                // IsLink accepts is collected as a link and replaced in the text by a numbered
                // placeholder.
                if (text.Contains(EnumerableArray.ItemCmdid) || text.Contains(FrameCommonAssembly.WindowValue) || text.Contains(HandlerControl.FileCalg))
                {
                    string[] words = text.Split(' ');
                    int linkCount = 0;
                    string links = ArgsEnumerator.Builder;
                    string replaced = ArgsEnumerator.Builder;

                    for (int w = 0; w < words.Length; w++)
                    {
                        string word = words[w];
                        if (ActiveNamesItem.IsLink(word))
                        {
                            if (linkCount > 0)
                                links = string.Concat(links, Flags.Output);
                            links = string.Concat(links, word);
                            replaced = string.Concat(new object[] { replaced, TypeServiceCert.FontType, linkCount, Qualifier.Binding });
                            linkCount++;
                        }
                        else
                            replaced = string.Concat(replaced, ContainerFramework.Msocbvcr, word);
                    }

                    text = replaced;
                    // links is joined with Flags.Output but split on ','. If the two separators
                    // differ, urls.Length will not match linkCount.
                    string[] urls = links.Split(',');
                    AppendText(message, text);

                    if (linkCount > 0)
                    {
                        message.AppendBoolean(false);
                        AppendNumber(message, linkCount);

                        for (int u = 0; u < urls.Length; u++)
                        {
                            string link = urls[u];
                            AppendText(message, link.Replace(EnumerableArray.ItemCmdid, ArgsEnumerator.Builder).Replace(HandlerControl.FileCalg, ArgsEnumerator.Builder));
                            AppendText(message, link);
                            message.AppendBoolean(false);
                        }
                    }
                }
                else
                    AppendText(message, text);

                // The emotion code, from 0 to 4, is chosen by the first matching group, tested in
                // order. Matching is done on the lowercased text.
                string lower = text.ToLower();
                int emotion;
                if (lower.Contains(MySql.Data.Types.ProxyTrackerTool.Needed) || lower.Contains(NavigationStoreLoaded.Fore) || lower.Contains(ChangeEventCollection.FileValue) || lower.Contains(MarshalerLabel.Unlimited) || lower.Contains(AttributeSelected.ItemDependent))
                    emotion = 1;
                else if (lower.Contains(MySql.Data.Types.TypeList.Script) || lower.Contains(MenuCollection.Capabilities))
                    emotion = 2;
                else if (lower.Contains(LockConnectPermission.NamesBinding) || lower.Contains(Class.ProtocolHeaders))
                    emotion = 3;
                else if (lower.Contains(StreamOle.Runtime) || lower.Contains(MySql.Data.Types.AssemblyEventExpression.Path) || lower.Contains(LogfontAttribute.StartChanged) || lower.Contains(MySql.Data.Types.ContextSingle.ListMode) || lower.Contains(MySql.Data.Types.HtmlTimeStart.TabNon))
                    emotion = 4;
                else
                    emotion = 0;

                AppendNumber(message, emotion);
                message.AppendBoolean(false);

                if (this.Bot != null)
                {
                    FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).SendToAll(message, null);
                }
                else
                {
                    MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
                    List<uint> ignoredUserIds = session.User.IgnoredUserIds;
                    uint senderId = session.User.Id;
                    List<uint> skip = new List<uint>();

                    // When the sender has no ignore list, the message is sent to the whole room.
                    // Otherwise every occupant whose own ignore list contains this sender is
                    // collected into skip and excluded from the send.
                    if (ignoredUserIds == null)
                        room.SendToAll(message, skip);
                    else if (room.Units != null)
                    {
                        for (int i = 0; i < room.Units.Length; i++)
                        {
                            DataSafe other = room.Units[i];
                            if (other == null || other.Bot != null)
                                continue;

                            ViewMethod otherSession = other.GetSession();
                            // The sender's own client is never placed in skip, even if it ignores
                            // itself.
                            if (otherSession != null && otherSession.User.Id != senderId && otherSession.User.IgnoredUserIds.Contains(senderId))
                                skip.Add(otherSession.User.Id);
                        }

                        room.SendToAll(message, skip);
                    }
                }
            }

            // Every occupant with a non-null Bot receives the filtered text through its Ai.
            // shout selects OnShout and !shout selects OnSay.
            if (this.Bot == null)
            {
                MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);

                // room.Units is used here without the null check applied above.
                for (int i = 0; i < room.Units.Length; i++)
                {
                    DataSafe other = room.Units[i];

                    if (other == null)
                        continue;

                    if (other.Bot != null)
                    {
                        if (shout)
                            other.Ai.OnShout(this, text);
                        else
                            other.Ai.OnSay(this, text);
                    }
                }

                if (session.User.QuestId == 3)
                    FlagsIntroducedNavigator.Game.Quests.AddProgress(3u, session);
            }

            // Logging happens only when CancellationType.Http is set and only for occupants where
            // Bot is null.
            if (!CancellationType.Http || this.Bot != null)
                return;

            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                db.Command.Parameters.Add(new MySqlParameter(MySql.Data.Types.EventHebrew.Nocloseprocess, rawText));

                string query = string.Concat(new object[] {
                    MibPortableHandles.Allow,
                    session.User.Id,
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Id,
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    DateTime.Now.Hour,
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    DateTime.Now.Minute,
                    SoapInfo.PortTimeout,
                    MySqlHelper.EscapeString(session.User.UserName),
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    DateTime.Now.ToLongDateString(),
                    StyleClr.DescrCollection });

                db.Execute(query);
            }
        }

        public void RemoveStatus(string key)
		{
			if(Statuses.ContainsKey(key))
				Statuses.Remove(key);
		}

		/// <summary>
		/// Appends this occupant's details to message. Nothing is written when message is null or IsHidden is
		/// set. The branch where Bot is set writes a shorter layout that ends in 3, or in 2
		/// followed by 0, depending on Kind.
		/// </summary>
		public void Serialize(EnumSmtp message)
		{
			if (message == null || IsHidden)
				return;

            if (this.Bot != null)
            {
                AppendNumber(message, Ai.BotId);
                AppendText(message, Bot.Name);
                AppendText(message, Bot.Motto);
                AppendText(message, Bot.Look);
                AppendNumber(message, Id);
                AppendNumber(message, this.X);
                AppendNumber(message, Y);
                // Replacing ',' with '.' keeps the decimal point the same in cultures that use a
                // comma.
                AppendText(message, Z.ToString().Replace(',', '.'));
                AppendNumber(message, 4);

                if (Bot.Kind != ConnectCheck.Idle)
                    AppendNumber(message, 3);
                else
                    AppendNumber(message, 2);

                if (Bot.Kind == ConnectCheck.Idle)
                    AppendNumber(message, 0);
                return;
            }

            // When the session or its User is missing, message is left unchanged, so the caller
            // receives no entry for this occupant.
            if (GetSession() == null || GetSession().User == null)
                return;

            MySql.Data.Types.TraceFromDrop user = GetSession().User;

            AppendNumber(message, (int)user.Id);
            AppendText(message, user.UserName);
            AppendText(message, user.Motto);
            AppendText(message, user.Look);
            AppendNumber(message, Id);
            AppendNumber(message, this.X);
            AppendNumber(message, Y);
            AppendText(message, Z.ToString().Replace(',', '.'));
            AppendNumber(message, 2);
            AppendNumber(message, 1);
            AppendText(message, user.Gender.ToLower());
            AppendNumber(message, -1);
            AppendNumber(message, -1);
            AppendNumber(message, -1);
            AppendText(message, ArgsEnumerator.Builder);
            AppendNumber(message, user.AchievementScore);
		}

		/// <summary>
		/// Writes position and status followed by every Statuses pair, as key, separator, value
		/// and terminator. The whole block is closed with AppendText(Lvcf). Nothing is written when
		/// IsHidden is set.
		/// </summary>
		public void SerializeStatus(EnumSmtp message)
		{
            if (!IsHidden)
            {
                AppendNumber(message, Id);
                AppendNumber(message, this.X);
                AppendNumber(message, Y);
                AppendText(message, Z.ToString().Replace(',', '.'));
                AppendNumber(message, this.HeadRotation);
                AppendNumber(message, this.Rotation);

                message.AppendRawText(GridFlagsInternal.Lvcf, FlagsIntroducedNavigator.Encoding);

                foreach (KeyValuePair<string, string> status in Statuses)
                {
                    string[] parts = { status.Key, ContainerFramework.Msocbvcr, status.Value, GridFlagsInternal.Lvcf };

                    for (int u = 0; u < parts.Length; u++)
                        message.AppendRawText(parts[u], FlagsIntroducedNavigator.Encoding);
                }

                AppendText(message, GridFlagsInternal.Lvcf);
            }
		}

        /// <summary>
        /// Returns null whenever Bot is set. Otherwise it looks up the client by UserId,
        /// which can also be null.
        /// </summary>
        public ViewMethod GetSession()
        {
            if (this.Bot != null)
                return null;
            return FlagsIntroducedNavigator.Game.Sessions.GetByUserId(UserId);
        }

		/// <summary>
		/// Resets the movement and status fields. NeedsUpdate is set only when update is true and is never
		/// cleared here.
		/// </summary>
		public void StopWalking(bool update)
		{
			HasGoal =	false;
            IsWalking = false;
            Statuses.Remove(ValueAttribute.Member);
			GoalX=0;
			NextZ =	0;
			GoalY	=	0;
			IsStepping	=	false;
			NextX	=	0;
			NextY	=	0;

			if (update)
				NeedsUpdate	=	true;
		}

		public void WalkTo(int x, int y)
		{
            MySql.Data.Types.RightHandle room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
			
			// Movement starts only when GetUnitAt returns null for the target cell.
			if(room.GetUnitAt(x,y)==null)
			{
				Wake();
			
				HasGoal=	true;
				IsWalking = true;
				RequestedX=	x;
				RequestedY=	y;

				// Inside the map bounds, GoalX and GoalY come from the target cell. Outside
				// them, the raw coordinates are used.
				if(x >= 0 && y >= 0 && x < FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Model.Width
					&& y < FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Model.Length)
				{
					GoalX	=	FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).WalkTargets[x,y].X;
					GoalY	=	FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).WalkTargets[x,y].Y;
				}
				else
				{
					GoalX	=	x;
					GoalY	=	y;
				}
			}
		}

		public void SetPosition(int x, int y, double z)
		{
			X	=	x;
			Y		=	y;
			Z		=	z;
		}

		/// <summary>
		/// Values above 1000 map to 5000, values from 1 to 1000 map to 240, and zero or negative
		/// values map to 0. The original itemId is broadcast as message 482.
		/// </summary>
		public void Carry(int itemId)
		{
			CarryItemId=	itemId;
			if(itemId>1000)
				CarryTicks=	5000;
			else if(itemId>0)
				CarryTicks =	240;
			else
				CarryTicks	=	0;

            EnumSmtp message = new EnumSmtp(482u);
            AppendNumber(message, Id);
            AppendNumber(message, itemId);

            FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).SendToAll(message, null);
		}

        #region

        public bool IsTrading()
        {
            if (this.Bot == null && this.Statuses.ContainsKey(MySql.Data.Types.Bar.ListWindows))
                return true;
            return false;
        }
        #endregion

	}
}
