/*
 * Holds a user's state as public fields and pushes changes to the client and to the database
 * through LinkEqual. RoomId ties the user to a room: zero means none, and GetRoom, WhisperToSelf
 * and LeaveRoom all read it. Permissions come from the shared rank tables, and a per-user list
 * overrides them. UpdateCredits and UpdateActivityPoints send through Session, so it must be set
 * first.
 */
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using System;
using System.Collections.Generic;
using System.Data;

namespace MySql.Data.Types
{
	public partial class TraceFromDrop
	{
		/// <summary>
		/// Grants every right in HasRight, but only when the user has no per-user list and the rank
		/// check fails.
		/// </summary>
		public bool HasAllRights;

		public bool Unmappable;

		public bool Num;

		public bool Name;

		public bool Writebuffering;

		public bool IsVip;

		public bool Control;

		public bool IsMuted;

		public bool IsLetIn;

		public bool IsRinging;

		public bool ControlAttributes;

		public bool Culture;

		public bool Flags;

		public bool Onitem;

		public EventNativeEcho Subscriptions;

		public ViewMethod Session;

		public LibraryDiffieSession Inventory;

		public SingleConverterBypass Effects;

		public Sink Data;

		public PolicyServicesMapping Messenger;

		public AccessAssembly Badges;

		public Dictionary<uint, int> Achievements;

		public double LastPaymentTime;

		public int Credits;

		public int ActivityPoints;

		public int Assembly;

		public int High;

		public int Showkeyboardcues;

		public int Respect;

		public int RespectGiven;

		public int Params;

		public int View;

		public int DailyRespectPoints;

		public int DailyPetRespectPoints;

		public int QuestProgress;

		public int SecondCategoryQuests;

		public int FirstCategoryQuests;

		public int ThirdCategoryQuests;

		public int FourthCategoryQuests;

		public int Index;

		public int Volume;

		public int AchievementScore;

		public List<uint> FavouriteRoomIds;

		public List<uint> IgnoredUserIds;

		public List<string> Tags;

		public List<uint> VotedRoomIds;

		public List<uint> CompletedQuestIds;

		public List<AttributeServer> OwnedRooms;

		public string UserName;

		public string Reset;

		public string App;

		public string Motto;

		public string Look;

		public string Gender;

		public uint Id;

		public uint Rank;

		public uint TargetRoomId;

		/// <summary>
		/// LeaveRoom resets this to 0, and GetRoom returns null while it is 0.
		/// </summary>
		public uint RoomId;

		public uint SupportedOrigin;

		public uint Ttm;

		public uint QuestId;

		public uint LatestQuestId;

		/// <summary>
		/// OwnedRooms is cleared first so that reloading never duplicates rooms. It is filled from rows
		/// matched on UserName.
		/// </summary>
		public void LoadRooms(LinkEqual database)
		{
			this.OwnedRooms.Clear();
			// The user name is bound as a parameter on the shared command before the table is
			// fetched.
			database.Command.Parameters.Add(new MySqlParameter(SafeObjEvent.KeyPut, this.UserName));
			foreach (DataRow row in database.GetTable(CompatibleCallbackManager.GradientContainer).Rows)
			{
				// Each row is passed with its id to GetRoomData, and the room data it returns is
				// added to the list.
				this.OwnedRooms.Add(FlagsIntroducedNavigator.Game.Rooms.GetRoomData((uint)row[TerminatorSafe.Upgrade], row));
			}
		}

		public void LeaveRoom()
		{
			using (LinkEqual db = new LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database))
			{
				// The statement is built by concatenating the room id and the user id between
				// fixed string pieces.
				db.Execute(OptionsParserWindows.CollectionName + this.RoomId.ToString() + VariableStartModule.Always + this.Id.ToString() + DiffieItem.Codepage);
			}
			// RoomId is reset only after the database write, which needs the old room id.
			this.RoomId = 0u;
			if (this.Messenger != null)
			{
				// Skipped when the user has no messenger.
				this.Messenger.NotifyFriends(false);
			}
		}

		public void UpdateCredits(bool save)
		{
			EnumSmtp reply = new EnumSmtp(6u);
			// The credit count is sent as text followed by a fixed suffix; for example, 150
			// credits gives "150" plus that suffix.
			string text = string.Concat(this.Credits, ConversionSer.Hotkey);
			reply.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			reply.Body.Add(2);
			this.Session.Send(reply);
			// The client is always updated, but the database is written only when save is true.
			if (save)
			{
				using (LinkEqual database = new LinkEqual(FlagsIntroducedNavigator.Database))
				{
					database.Execute(MetafileHandle.Visual + this.Credits + PolicyVersioning.Token + this.Id.ToString() + Horizontal.Handles);
				}
			}
		}

		public void UpdateActivityPoints(bool unused, int change)
		{
			EnumSmtp reply = new EnumSmtp(438u);
			// Sends the current balance, the change and then a zero; for example, ActivityPoints
			// of 120 with a change of 20 sends 120, 20, 0. Nothing is saved to the database.
			reply.AppendBytes(WireNumber.Encode(this.ActivityPoints));
			reply.AppendBytes(WireNumber.Encode(change));
			reply.AppendBytes(WireNumber.Encode(0));
			this.Session.Send(reply);
		}

		/// <summary>
		/// A per-user list in UserRights, if present, decides alone. Otherwise the Rank is checked
		/// through HasRight, and HasAllRights grants everything as a fallback.
		/// </summary>
		public bool HasRight(string right)
		{
			// For example, a user with no per-user list whose rank lacks the right still passes if
			// HasAllRights is set, while a user whose list lacks the right fails even if
			// HasAllRights is true.
			if (!FlagsIntroducedNavigator.Game.Ranks.UserRights.ContainsKey(this.Id))
			{
				if (!FlagsIntroducedNavigator.Game.Ranks.HasRight(this.Rank, right))
				{
					if (!this.HasAllRights)
					{
						return false;
					}
				}
			}
			else if (!FlagsIntroducedNavigator.Game.Ranks.UserRights[this.Id].Contains(right))
			{
				return false;
			}
			return true;
		}

		public void WhisperToSelf(string text)
		{
			// Assumes the user is in a room, with RoomId nonzero, and has an entry there.
			DataSafe unit = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId).GetUnitByUserId(this.Id);
			// Packet 25 carries the unit's id in the room, not the user id, followed by the text.
			EnumSmtp reply = new EnumSmtp(25u);
			reply.AppendBytes(WireNumber.Encode(unit.Id));
			reply.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			reply.Body.Add(2);
			reply.AppendBoolean(false);
			// Sent only to this user's own session, so others in the room do not receive it.
			FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.Id).Send(reply);
		}

		public RightHandle GetRoom()
		{
			// A RoomId of 0 means no room, so null is returned.
			if (this.RoomId > 0u)
			{
				return FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
			}
			return null;
		}
	}
}
