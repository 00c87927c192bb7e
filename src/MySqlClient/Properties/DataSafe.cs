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


		public DataSafe(uint current, uint target, int id, bool offset)
		{
			this.UserId = current;
			this.RoomId = target;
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
        private static void AppendNumber(EnumSmtp packet, int number)
        {
            byte[] urlData = new byte[6];
            int index = 0;
            int spaceCount = 1;
            int sign = number < 0 ? 4 : 0;

            // Math.Abs throws OverflowException for int.MinValue, so that value can never be
            // encoded.
            int rem = Math.Abs(number);
            urlData[index++] = (byte)(64 + (rem & 3));
            // The first pass shifts by 2 because the first byte only has room for 2 payload bits.
            // Every later pass shifts by 6.
            for (int shift = 2; (number = rem >> shift) != 0; shift = 6)
            {
                spaceCount++;
                urlData[index++] = (byte)(64 + (number & 0x3f));
                rem = number;
            }
            // The count and sign are merged into the first byte only after the loop, because the
            // loop is what determines how many bytes are needed. Six bytes are always enough,
            // since 2 + 5×6 bits covers every int magnitude.
            urlData[0] = (byte)(urlData[0] | spaceCount << 3 | sign);

            // Only the bytes that were filled are copied, so the packet never receives the unused
            // trailing zeros of the scratch buffer.
            byte[] finalData = new byte[spaceCount];
            for (int k = 0; k < spaceCount; k++)
                finalData[k] = urlData[k];

            packet.AppendBytes(finalData);
        }

        /// <summary>
        /// A string field is the text followed by a terminating byte of value 2.
        /// </summary>
        private static void AppendText(EnumSmtp packet, string text)
        {
            packet.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
            packet.Body.Add(2);
        }

		/// <summary>
		/// Clears IdleCount and, only when IsIdle is set, clears IsIdle and broadcasts message 0x1ee
		/// with this occupant's Id to the whole room. IsIdle is cleared before the send, so
		/// repeated calls broadcast only once.
		/// </summary>
		public void Expand()
		{
			IdleCount=0;

			if(IsIdle)
			{
				IsIdle=false;

                EnumSmtp writer = new EnumSmtp(RightHandle.IdleMessage);
                AppendNumber(writer, Id);
                writer.AppendBoolean(false);

                FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Disconnect(writer, null);
			}
		}

        /// <summary>
        /// Handles one chat line from this occupant. shout chooses between message type 26 and type
        /// 24. rawText keeps the raw text for the database log before the text is filtered.
        /// </summary>
        public void Add(ViewMethod custom, string buffer, bool Desc)
        {
            string Variable = buffer;

            // When session is present and its Rank is below 5, the message is dropped whenever the
            // room's IsMuted flag is set.
            if ((custom != null) && (custom.User.Today < 5) && FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Select)
                return;

            // Expand runs before any sending, so a pending IsIdle broadcast goes out ahead of the
            // chat message.
            this.Expand();

            if (this.Bot == null && Font().User.Format)
            {
                Font().SendAlert(CoreTypes.Port, 0);
                return;
            }

            // A leading RestrictionClipboard.Culture marks a command. If Packets handles it,
            // nothing is broadcast or logged.
            if ((buffer.StartsWith(RestrictionClipboard.Culture)) && (custom != null) && (ActiveNamesItem.TryCommand(custom, buffer.Substring(1))))
            {
                return;
            }

            uint MessageDef = 24;
            if (Desc) MessageDef = 26;

            // A gap of exactly 4 seconds matches neither test and leaves FloodCount unchanged.
            TimeSpan DiffTime = DateTime.Now - this.LastChat;
            if (DiffTime.TotalSeconds > 4)
                this.FloodCount = 0;

            // This flood check applies only to occupants where Bot is null, and only after
            // more than 5 messages in a short run. The reply carries the FloodMuteSeconds entry
            // indexed by the sender's Rank.
            if (DiffTime.TotalSeconds < 4 && this.FloodCount > 5 && this.Bot == null)
            {
                EnumSmtp Flood = new EnumSmtp(27u);
                uint Level2 = custom.User.Today;
                AppendNumber(Flood, FlagsIntroducedNavigator.Game.Ranks.FloodMuteSeconds[Level2]);
                Font().Send(Flood);
                return;
            }

            // The timestamp and counter are updated only for messages that pass the flood check.
            LastChat = DateTime.Now;
            FloodCount++;

            buffer = ActiveNamesItem.Filter(buffer);

            // When the room's Name handles the text, it is passed back to the sender through Int
            // and nothing is broadcast.
            if (FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Name(this, buffer))
            {
                if (this.Bot == null)
                    custom.User.Int(buffer);
            }
            else
            {
                EnumSmtp Chat = new EnumSmtp(MessageDef);
                AppendNumber(Chat, Id);

                // Only text containing one of these markers is split on spaces. Each word that
                // IsLink accepts is collected as a link and replaced in the text by a numbered
                // placeholder.
                if (buffer.Contains(EnumerableArray.ItemCmdid) || buffer.Contains(FrameCommonAssembly.WindowValue) || buffer.Contains(HandlerControl.FileCalg))
                {
                    string[] Words = buffer.Split(' ');
                    int LinkCount = 0;
                    string Links = ArgsEnumerator.Builder;
                    string Text = ArgsEnumerator.Builder;

                    for (int w = 0; w < Words.Length; w++)
                    {
                        string Word = Words[w];
                        if (ActiveNamesItem.IsLink(Word))
                        {
                            if (LinkCount > 0)
                                Links = string.Concat(Links, Flags.Output);
                            Links = string.Concat(Links, Word);
                            Text = string.Concat(new object[] { Text, TypeServiceCert.FontType, LinkCount, Qualifier.Binding });
                            LinkCount++;
                        }
                        else
                            Text = string.Concat(Text, ContainerFramework.Msocbvcr, Word);
                    }

                    buffer = Text;
                    // links is joined with Flags.Output but split on ','. If the two separators
                    // differ, urls.Length will not match linkCount.
                    string[] Urls = Links.Split(',');
                    AppendText(Chat, buffer);

                    if (LinkCount > 0)
                    {
                        Chat.AppendBoolean(false);
                        AppendNumber(Chat, LinkCount);

                        for (int u = 0; u < Urls.Length; u++)
                        {
                            string Link = Urls[u];
                            AppendText(Chat, Link.Replace(EnumerableArray.ItemCmdid, ArgsEnumerator.Builder).Replace(HandlerControl.FileCalg, ArgsEnumerator.Builder));
                            AppendText(Chat, Link);
                            Chat.AppendBoolean(false);
                        }
                    }
                }
                else
                    AppendText(Chat, buffer);

                // The emotion code, from 0 to 4, is chosen by the first matching group, tested in
                // order. Matching is done on the lowercased text.
                string Lower = buffer.ToLower();
                int Emotion;
                if (Lower.Contains(MySql.Data.Types.ProxyTrackerTool.Needed) || Lower.Contains(NavigationStoreLoaded.Fore) || Lower.Contains(ChangeEventCollection.FileValue) || Lower.Contains(MarshalerLabel.Unlimited) || Lower.Contains(AttributeSelected.ItemDependent))
                    Emotion = 1;
                else if (Lower.Contains(MySql.Data.Types.TypeList.Script) || Lower.Contains(MenuCollection.Capabilities))
                    Emotion = 2;
                else if (Lower.Contains(LockConnectPermission.NamesBinding) || Lower.Contains(Class.ProtocolHeaders))
                    Emotion = 3;
                else if (Lower.Contains(StreamOle.Runtime) || Lower.Contains(MySql.Data.Types.AssemblyEventExpression.Path) || Lower.Contains(LogfontAttribute.StartChanged) || Lower.Contains(MySql.Data.Types.ContextSingle.ListMode) || Lower.Contains(MySql.Data.Types.HtmlTimeStart.TabNon))
                    Emotion = 4;
                else
                    Emotion = 0;

                AppendNumber(Chat, Emotion);
                Chat.AppendBoolean(false);

                if (this.Bot != null)
                {
                    FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Disconnect(Chat, null);
                }
                else
                {
                    MySql.Data.Types.RightHandle Room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
                    List<uint> Ignored = custom.User.Supported;
                    uint Sender = custom.User.Captureblt;
                    List<uint> Skip = new List<uint>();

                    // When the sender has no ignore list, the message is sent to the whole room.
                    // Otherwise every occupant whose own ignore list contains this sender is
                    // collected into skip and excluded from the send.
                    if (Ignored == null)
                        Room.Disconnect(Chat, Skip);
                    else if (Room.LengthButton != null)
                    {
                        for (int i = 0; i < Room.LengthButton.Length; i++)
                        {
                            DataSafe Other = Room.LengthButton[i];
                            if (Other == null || Other.Bot != null)
                                continue;

                            ViewMethod Client = Other.Font();
                            // The sender's own client is never placed in skip, even if it ignores
                            // itself.
                            if (Client != null && Client.User.Captureblt != Sender && Client.User.Supported.Contains(Sender))
                                Skip.Add(Client.User.Captureblt);
                        }

                        Room.Disconnect(Chat, Skip);
                    }
                }
            }

            // Every occupant with a non-null Bot receives the filtered text through its Ai.
            // shout selects OnShout and !shout selects OnSay.
            if (this.Bot == null)
            {
                MySql.Data.Types.RightHandle Set = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);

                // room.Units is used here without the null check applied above.
                for (int i4 = 0; i4 < Set.LengthButton.Length; i4++)
                {
                    DataSafe Other = Set.LengthButton[i4];

                    if (Other == null)
                        continue;

                    if (Other.Bot != null)
                    {
                        if (Desc)
                            Other.Ai.Before(this, buffer);
                        else
                            Other.Ai.Spin(this, buffer);
                    }
                }

                if (custom.User.Handle == 3)
                    FlagsIntroducedNavigator.Game.Quests.AddProgress(3u, custom);
            }

            // Logging happens only when CancellationType.Http is set and only for occupants where
            // Bot is null.
            if (!CancellationType.Http || this.Bot != null)
                return;

            using (LinkEqual Database = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                Database.Command.Parameters.Add(new MySqlParameter(MySql.Data.Types.EventHebrew.Nocloseprocess, Variable));

                string Query = string.Concat(new object[] {
                    MibPortableHandles.Allow,
                    custom.User.Captureblt,
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Settitlew,
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    DateTime.Now.Hour,
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    DateTime.Now.Minute,
                    SoapInfo.PortTimeout,
                    MySqlHelper.EscapeString(custom.User.NameValue),
                    MySql.Data.Types.AttributeServerWritten.TypeAssign,
                    DateTime.Now.ToLongDateString(),
                    StyleClr.DescrCollection });

                Database.Execute(Query);
            }
        }

        public void Interface(string entropy)
		{
			if(Statuses.ContainsKey(entropy))
				Statuses.Remove(entropy);
		}

		/// <summary>
		/// Appends this occupant's details to message. Nothing is written when message is null or IsHidden is
		/// set. The branch where Bot is set writes a shorter layout that ends in 3, or in 2
		/// followed by 0, depending on Kind.
		/// </summary>
		public void Object(EnumSmtp lcid)
		{
			if (lcid == null || IsHidden)
				return;

            if (this.Bot != null)
            {
                AppendNumber(lcid, Ai.Site);
                AppendText(lcid, Bot.File);
                AppendText(lcid, Bot.Max);
                AppendText(lcid, Bot.Web);
                AppendNumber(lcid, Id);
                AppendNumber(lcid, this.X);
                AppendNumber(lcid, Y);
                // Replacing ',' with '.' keeps the decimal point the same in cultures that use a
                // comma.
                AppendText(lcid, Z.ToString().Replace(',', '.'));
                AppendNumber(lcid, 4);

                if (Bot.Templates != ConnectCheck.Idle)
                    AppendNumber(lcid, 3);
                else
                    AppendNumber(lcid, 2);

                if (Bot.Templates == ConnectCheck.Idle)
                    AppendNumber(lcid, 0);
                return;
            }

            // When the session or its User is missing, message is left unchanged, so the caller
            // receives no entry for this occupant.
            if (Font() == null || Font().User == null)
                return;

            MySql.Data.Types.TraceFromDrop co = Font().User;

            AppendNumber(lcid, (int)co.Captureblt);
            AppendText(lcid, co.NameValue);
            AppendText(lcid, co.Process);
            AppendText(lcid, co.Rdm);
            AppendNumber(lcid, Id);
            AppendNumber(lcid, this.X);
            AppendNumber(lcid, Y);
            AppendText(lcid, Z.ToString().Replace(',', '.'));
            AppendNumber(lcid, 2);
            AppendNumber(lcid, 1);
            AppendText(lcid, co.Value.ToLower());
            AppendNumber(lcid, -1);
            AppendNumber(lcid, -1);
            AppendNumber(lcid, -1);
            AppendText(lcid, ArgsEnumerator.Builder);
            AppendNumber(lcid, co.Dfcs);
		}

		/// <summary>
		/// Writes position and status followed by every Statuses pair, as key, separator, value
		/// and terminator. The whole block is closed with AppendText(Lvcf). Nothing is written when
		/// IsHidden is set.
		/// </summary>
		public void Anchor(EnumSmtp task)
		{
            if (!IsHidden)
            {
                AppendNumber(task, Id);
                AppendNumber(task, this.X);
                AppendNumber(task, Y);
                AppendText(task, Z.ToString().Replace(',', '.'));
                AppendNumber(task, this.HeadRotation);
                AppendNumber(task, this.Rotation);

                task.AppendRawText(GridFlagsInternal.Lvcf, FlagsIntroducedNavigator.Encoding);

                foreach (KeyValuePair<string, string> enums in Statuses)
                {
                    string[] option = { enums.Key, ContainerFramework.Msocbvcr, enums.Value, GridFlagsInternal.Lvcf };

                    for (int u = 0; u < option.Length; u++)
                        task.AppendRawText(option[u], FlagsIntroducedNavigator.Encoding);
                }

                AppendText(task, GridFlagsInternal.Lvcf);
            }
		}

        /// <summary>
        /// Returns null whenever Bot is set. Otherwise it looks up the client by UserId,
        /// which can also be null.
        /// </summary>
        public ViewMethod Font()
        {
            if (this.Bot != null)
                return null;
            return FlagsIntroducedNavigator.Game.Sessions.GetByUserId(UserId);
        }

		/// <summary>
		/// Resets the movement and status fields. NeedsUpdate is set only when update is true and is never
		/// cleared here.
		/// </summary>
		public void String(bool file)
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

			if (file)
				NeedsUpdate	=	true;
		}

		public void Bytes(int template, int binder)
		{
            MySql.Data.Types.RightHandle var = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
			
			// Movement starts only when Mime returns null for the target cell.
			if(var.Mime(template,binder)==null)
			{
				Expand();
			
				HasGoal=	true;
				IsWalking = true;
				RequestedX=	template;
				RequestedY=	binder;

				// Inside the map bounds, GoalX and GoalY come from the target cell. Outside
				// them, the raw coordinates are used.
				if(template >= 0 && binder >= 0 && template < FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Resources.Width
					&& binder < FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Resources.Length)
				{
					GoalX	=	FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Count[template,binder].X;
					GoalY	=	FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Count[template,binder].Y;
				}
				else
				{
					GoalX	=	template;
					GoalY	=	binder;
				}
			}
		}

		public void Create(int data, int version, double Px)
		{
			X	=	data;
			Y		=	version;
			Z		=	Px;
		}

		/// <summary>
		/// Values above 1000 map to 5000, values from 1 to 1000 map to 240, and zero or negative
		/// values map to 0. The original itemId is broadcast as message 482.
		/// </summary>
		public void Signature(int arg)
		{
			CarryItemId=	arg;
			if(arg>1000)
				CarryTicks=	5000;
			else if(arg>0)
				CarryTicks =	240;
			else
				CarryTicks	=	0;

            EnumSmtp binder = new EnumSmtp(482u);
            AppendNumber(binder, Id);
            AppendNumber(binder, arg);

            FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).Disconnect(binder, null);
		}

        #region

        public bool File()
        {
            if (this.Bot == null && this.Statuses.ContainsKey(MySql.Data.Types.Bar.ListWindows))
                return true;
            return false;
        }
        #endregion

	}
}
