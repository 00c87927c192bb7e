/*
 * Holds the cached state of one placed item in a room: its position, the definition it resolves by
 * id, the tiles it covers and several per-interaction counters. The constructor sets default state
 * and then applies setup chosen by the definition's interaction string. A caller drives Tick
 * repeatedly; TickPending and TickCountdown decide whether a call does any work, and the
 * interaction branch that runs may move users, change ExtraData or reschedule itself. Changes
 * reach clients through UpdateState, which can also queue the item for saving and broadcasts
 * through Serialize or a short id-and-state message. AppendNumber and AppendText write the binary
 * fields those messages carry.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
namespace MySql.Data.MySqlClient
{
	/// <summary>
	/// One live item instance, with public fields that Tick, UpdateState and other code read and
	/// write directly; the room and definition are cached here after their first lookup.
	/// </summary>
	public class CertDefinitionCached
	{
		public bool IsRunning;
		/// <summary>
		/// Together with TickCountdown, this marks the item as waiting for Tick; the branches of
		/// Tick set it again to stay scheduled.
		/// </summary>
		public bool TickPending;
		public bool IsWallItem;
		public bool IsFloorItem;
		public bool Flags;
		public bool TicksEveryCycle;
		public RightHandle Room;
		public ManifestNamesSignature Definition;
		/// <summary>
		/// Filled from the room's GetCoveredTiles for the current X, Y, Rotation and the
		/// definition's Width and Length.
		/// </summary>
		public Dictionary<int, TypeListenerSection> Tiles;
		/// <summary>
		/// Per-user countdowns read by one Tick branch, which counts each positive value down by
		/// one per processed call.
		/// </summary>
		public Dictionary<DataSafe, int> UnitCountdowns;
		public double Z;
		public ObjectField Text;
		public int X;
		public int Y;
		public int Rotation;
		public int TickCountdown;
		public string ExtraData;
		public string StatusKey;
		/// <summary>
		/// Besides holding a number for one interaction, Entries works as a two-value phase toggle
		/// in another, so its meaning depends on the interaction.
		/// </summary>
		public string Entries;
		public string Lvm;
		public string Scheduler;
		public string Top;
		public string Enc;
		public string WallPosition;
		public uint Id;
		public uint RoomId;
		public uint DefinitionId;
		/// <summary>
		/// The user this item is currently moving or serving; 0 means none, and several Tick
		/// branches clear it back to 0 when they finish.
		/// </summary>
		public uint InteractingUserId;
		/// <summary>
		/// Set by a linked item when it moves a user onto this one, so this item's next Tick can
		/// release that user.
		/// </summary>
		public uint ArrivingUserId;
		/// <summary>
		/// Sets the given position and ids first, because the interaction setup and the tile
		/// calculation below need DefinitionId, the room and Rotation.
		/// </summary>
		public CertDefinitionCached(uint id, uint roomId, uint definitionId, string extraData, int x, int y, double z, int rotation, string wallPosition, RightHandle room)
		{
			Id = id;
			RoomId = roomId;
			DefinitionId = definitionId;
			ExtraData = extraData;
			X = x;
			Y = y;
			Z = z;
			Rotation = rotation;
			WallPosition = wallPosition;
			TickPending = false;
			TickCountdown = 0;
			InteractingUserId = 0;
			ArrivingUserId = 0;
			TicksEveryCycle = false;
			IsRunning = false;
			// Default texts for the status key and the auxiliary string fields; only some
			// interactions read or replace them later.
			StatusKey = ClientBorderArgument.PrevInterface;
			Text = ObjectField.Net;
			Entries = ArgsEnumerator.Builder;
			Lvm = ArgsEnumerator.Builder;
			Scheduler = ArgsEnumerator.Builder;
			Top = ArgsEnumerator.Builder;
			Enc = ArgsEnumerator.Builder;
			UnitCountdowns = new Dictionary<DataSafe, int>();
			// Looked up eagerly here; GetDefinition below retries the lookup by DefinitionId if
			// this returns null.
			Definition = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(definitionId);
			Room = room;
			// A missing definition is reported, and the item is built no further.
			if (GetDefinition() == null) { BarElement.Error(KeyFunc.Registration + definitionId); return; }
			// Interaction is lowercased once, and every comparison below uses that lowercased
			// value.
			string interaction = GetDefinition().Interaction.ToLower();
			if (interaction == CollectionPermission.KeyCould)
			{
				TickCountdown = 0;
				// A countdown of 0 means the first processed Tick happens on the very next call,
				// because Tick decrements to -1 before testing.
				TickPending = true;
			}
			else if (interaction == AttributeListLayout.SpiGeneral)
			{
				Flags = true;
				// This interaction also flags the owning room through its Output field, not only
				// the item.
				room.Output = true;
			}
			else if (interaction == DeclarationKindsRaw.Buffers)
			{
				TicksEveryCycle = true;
			}
			else if (interaction == InfoProvider.SystemColor)
			{
				StatusKey = BufferBrowserSource.Store;
			}
			else if (interaction == MetadataWriter.TypeOffset)
			{
				StatusKey = AttributeField.SizeData;
			}
			else if (interaction == ControlArrowExt.TokenError)
			{
				StatusKey = ListInsufficientEvent.Sel;
			}
			else if (interaction == SignatureViolation.Eof)
			{
				StatusKey = HandledPromptCreating.Bad;
			}
			// IsFloorItem and IsWallItem come from the same Type value, so at most one of them is true.
			// This choice selects the Serialize format.
			IsWallItem = GetDefinition().Type == 'i';
			IsFloorItem = GetDefinition().Type == 's';
			// Needs both the room and the definition, so it runs last, after the
			// missing-definition return above.
			Tiles = GetRoom().GetCoveredTiles(GetDefinition().Width, GetDefinition().Length, X, Y, rotation);
		}
		/// <summary>
		/// Tiles depends on position and rotation, so it is rebuilt whenever they change.
		/// </summary>
		public void SetPosition(int x, int y, double z)
		{
			X = x;
			Y = y;
			Z = z;
			// Uses the stored Rotation because this method does not change it.
			Tiles = GetRoom().GetCoveredTiles(GetDefinition().Width, GetDefinition().Length, X, Y, Rotation);
		}
		/// <summary>
		/// Does nothing until the countdown runs out, then runs the one branch that matches the
		/// interaction, and may schedule the next call through TickPending and TickCountdown.
		/// </summary>
		public void Tick()
		{
			// TickCountdown is a tick countdown. While it is still positive the item waits, unless
			// TicksEveryCycle is set, which forces processing on every call.
			TickCountdown = TickCountdown - 1;
			if (TickCountdown > 0 && !TicksEveryCycle)
				return;
			TickPending = false;
			TickCountdown = 0;
			string interaction = GetDefinition().Interaction.ToLower();
			// Two-step exit: a user found on the item tile is sent to the back tile, and a later
			// tick releases them once they stand there.
			if (interaction == SortedMemberFork.EnumHandle)
			{
				DataSafe user = null;
				if (InteractingUserId > 0)
					user = GetRoom().GetUnitByUserId(InteractingUserId);
				if (user != null && user.X == X && user.Y == Y)
				{
					ExtraData = ToolTray.Isolation;
					StateParametersList target = GetBackTile();
					user.WalkTo(target.X, target.Y);
					TickCountdown = 0;
					TickPending = true;
					// TickCountdown 0 with TickPending keeps this branch running on the next call,
					// so the second check can see the user arrive.
					UpdateState(false, true);
					return;
				}
				// Reached only when the user is not on the item tile; arriving on the back tile
				// ends the interaction and the room map is rebuilt.
				if (user != null && StateParametersList.SameTile(new StateParametersList(user.X, user.Y), GetBackTile()))
				{
					user.IsDrawnIn = false;
					user.CanWalk = true;
					ExtraData = HandlerOperatorLookup.Brush;
					InteractingUserId = 0;
					UpdateState(false, true);
					GetRoom().BuildMap();
					return;
				}
				if (ExtraData == ToolTray.Isolation)
				{
					ExtraData = HandlerOperatorLookup.Brush;
					UpdateState(false, true);
				}
				// A user who has left the room leaves no stale id behind.
				if (user == null)
					InteractingUserId = 0;
			}
			else if (interaction == CollectionPermission.KeyCould)
			{
				// occupied and linked decide the state string at the end of this branch.
				bool occupied = false;
				bool linked = false;
				if (InteractingUserId > 0)
				{
					bool skipReset = false;
					DataSafe user = GetRoom().GetUnitByUserId(InteractingUserId);
					if (user != null)
					{
						StateParametersList userPosition = new StateParametersList(user.X, user.Y);
						if (StateParametersList.SameTile(userPosition, new StateParametersList(X, Y)))
						{
							user.IsDrawnIn = false;
							// TeleportCountdown counts the ticks a user stands on the item before the transfer.
							// A value of -1 means not started, so the countdown begins at 1.
							if (user.TeleportCountdown == -1)
								user.TeleportCountdown = 1;
							// A linked id of 0, or a linked item whose room id is 0, counts as
							// having no usable link, so the user is walked out through the front
							// tile.
							uint linkedItemId = SymbolEqual.GetLinkedItemId(Id);
							if (linkedItemId == 0 || SymbolEqual.GetItemRoomId(linkedItemId) == 0)
							{
								user.IsDrawnIn = false;
								user.CanWalk = true;
								InteractingUserId = 0;
								StateParametersList exit = GetFrontTile();
								user.WalkTo(exit.X, exit.Y);
							}
							else
							{
								linked = true;
								// Trace: a user who arrives gets TeleportCountdown 1, which this
								// tick lowers to 0 with the id kept; the next processed tick finds
								// 0 and performs the transfer.
								if (user.TeleportCountdown != 0)
								{
									user.TeleportCountdown = user.TeleportCountdown - 1;
									skipReset = true;
								}
								else
								{
									linkedItemId = SymbolEqual.GetLinkedItemId(Id);
									uint linkedRoomId = SymbolEqual.GetItemRoomId(linkedItemId);
									// A link into the same room moves the user directly. A link
									// into another room queues a room-change request instead, but
									// only when Bot is null.
									if (linkedRoomId == RoomId)
									{
										CertDefinitionCached target = GetRoom().GetItem(linkedItemId);
										if (target != null)
										{
											user.SetPosition(target.X, target.Y, target.Z);
											int targetRotation = target.Rotation;
											if (!user.Statuses.ContainsKey(ExtInfo.Center) && !user.HasGoal)
											{
												// A rotation difference of at most 1 turns only
												// HeadRotation. A larger difference also snaps Rotation to
												// the target item's rotation.
												int difference = user.Rotation - targetRotation;
												user.HeadRotation = user.Rotation;
												if (user.Statuses.ContainsKey(NameOffsets.Server))
												{
													if (user.Rotation == 2 || user.Rotation == 4)
													{
														if (difference > 0)
															user.HeadRotation = user.Rotation - 1;
														else if (difference < 0)
															user.HeadRotation = user.Rotation + 1;
													}
													else if (user.Rotation == 0 || user.Rotation == 6)
													{
														if (difference > 0)
															user.HeadRotation = user.Rotation - 1;
														else if (difference < 0)
															user.HeadRotation = user.Rotation + 1;
													}
												}
												else if (difference > -2 && difference < 2)
												{
													user.HeadRotation = targetRotation;
												}
												else
												{
													user.HeadRotation = targetRotation;
													user.Rotation = targetRotation;
												}
												user.NeedsUpdate = true;
											}
											target.ExtraData = IgnoredUnion.Write;
											target.UpdateState(false, true);
											// The target records the arriving user so that its own
											// Tick can release them onto its front tile.
											target.ArrivingUserId = InteractingUserId;
										}
										else
										{
											user.IsDrawnIn = false;
											user.CanWalk = true;
										}
									}
									else if (user.Bot == null)
									{
										// A cross-room move is only queued here, with the
										// session's room entry, the user, the linked room and the
										// linked item.
										FlagsIntroducedNavigator.Game.Rooms.Teleports.Add(new StyleDataEvent(user.GetSession().RoomEntry, user.GetSession().User, linkedRoomId, linkedItemId));
									}
								}
							}
						}
						else if (StateParametersList.SameTile(userPosition, GetFrontTile()))
						{
							// A user on the front tile is held as occupying the item and walked
							// onto the item tile itself.
							user.IsDrawnIn = true;
							occupied = true;
							bool inside = true;
							// For users with HasGoal set, StopWalking(true) is called only when
							// their recorded destination differs from this tile.
							if (user.HasGoal)
								inside = user.GoalX == X && user.GoalY == Y;
							if (!inside)
								user.StopWalking(true);
							user.CanWalk = false;
							user.IsDrawnIn = true;
							StateParametersList entry = new StateParametersList(X, Y);
							user.WalkTo(entry.X, entry.Y);
							skipReset = true;
						}
					}
					// skipReset is set only while the user is still counting down or walking in;
					// every other outcome frees the item for the next user.
					if (!skipReset)
						InteractingUserId = 0;
				}
				if (ArrivingUserId > 0)
				{
					DataSafe arriving = GetRoom().GetUnitByUserId(ArrivingUserId);
					if (arriving != null)
					{
						occupied = true;
						arriving.IsDrawnIn = false;
						arriving.CanWalk = true;
						if (StateParametersList.SameTile(new StateParametersList(arriving.X, arriving.Y), new StateParametersList(X, Y)))
						{
							StateParametersList exit = GetFrontTile();
							arriving.WalkTo(exit.X, exit.Y);
						}
					}
					// Cleared whether or not the arriving user was found, so an arrival is handled
					// in one tick.
					ArrivingUserId = 0;
				}
				// Occupied takes precedence over linked. UpdateState is sent only when the state actually
				// changes, which avoids redundant broadcasts.
				string state = occupied ? ToolTray.Isolation : linked ? IgnoredUnion.Write : HandlerOperatorLookup.Brush;
				if (ExtraData != state)
				{
					ExtraData = state;
					UpdateState(false, true);
				}
				// A countdown of 1 is decremented to 0 on the next call, which is not positive, so
				// this branch runs on every Tick call while the item stays scheduled.
				TickCountdown = 1;
				TickPending = true;
			}
			else if (interaction == SoapGridMore.AlignmentJit)
			{
				// Each call stores a fresh random value as the visible state and also queues the
				// item for saving.
				ExtraData = FlagsIntroducedNavigator.RandomNumber(0, 7).ToString();
				UpdateState(true, true);
			}
			else if (interaction == TypeHeader.DescrYes)
			{
				ExtraData = FlagsIntroducedNavigator.RandomNumber(1, 6).ToString();
				UpdateState(true, true);
			}
			else if (interaction == Notify.CmsAddress)
			{
				ExtraData = FlagsIntroducedNavigator.RandomNumber(1, 10).ToString();
				UpdateState(true, true);
			}
			else if (interaction == MibFile.StructName)
			{
				if (ExtraData == HandlerOperatorLookup.Brush)
				{
					ExtraData = FlagsIntroducedNavigator.RandomNumber(1, 4).ToString();
					// Trace: 20 is decremented once per call, so the next processing happens on
					// the 20th Tick call, and ExtraData is then no longer the idle value.
					TickCountdown = 20;
					TickPending = true;
				}
				else if (ExtraData != StatdataCompilation.Itemfrompoint)
				{
					// Second phase: any result other than this value is replaced by it; after that
					// the branch only rebroadcasts.
					ExtraData = StatdataCompilation.Itemfrompoint;
				}
				UpdateState(false, true);
			}
			else if (interaction == AssemblyMessage.Subset)
			{
				if (ExtraData == ToolTray.Isolation)
				{
					ExtraData = HandlerOperatorLookup.Brush;
					UpdateState(false, true);
				}
			}
			else if (interaction == EditOifi.Horiz)
			{
				// Acts only once the item has been put in the busy state; otherwise the tick is
				// ignored.
				if (ExtraData != ToolTray.Isolation)
					return;
				DataSafe user = GetRoom().GetUnitByUserId(InteractingUserId);
				if (user != null)
				{
					user.IsDrawnIn = false;
					user.CanWalk = true;
					// The user is handed one entry of VendingItemIds, chosen by a random index
					// between 0 and Count - 1.
					user.Carry(GetDefinition().VendingItemIds[FlagsIntroducedNavigator.RandomNumber(0, GetDefinition().VendingItemIds.Count - 1)]);
				}
				InteractingUserId = 0;
				// The item goes back to the idle state whether or not the user was still present.
				ExtraData = HandlerOperatorLookup.Brush;
				UpdateState(false, true);
			}
			else if (interaction == DeclarationKindsRaw.Buffers)
			{
				// With both strings empty there is nothing to apply, so the user lookup is
				// skipped.
				if (string.IsNullOrEmpty(Entries) && string.IsNullOrEmpty(Lvm))
					return;
				// Only a unit standing exactly on the item's tile is considered, and bots are
				// excluded just below.
				DataSafe user = GetRoom().GetUnitAt(new StateParametersList(X, Y).X, new StateParametersList(X, Y).Y);
				if (user == null || user.Bot != null)
					return;
				if (Entries == null || Lvm == null)
					return;
				// Message 266 carries the user's id followed by look, lowercased gender and motto,
				// and is sent to the whole room.
				EnumSmtp message = new EnumSmtp(266);
				AppendNumber(message, user.Id);
				AppendText(message, user.GetSession().User.Look);
				AppendText(message, user.GetSession().User.Gender.ToLower());
				AppendText(message, user.GetSession().User.Motto);
				Room.SendToAll(message, null);
			}
			else if (interaction == ReceiveInfoCollection.CommonAuto
				|| interaction == Spn.KeyTimer
				|| interaction == Time.PropStyle
				|| interaction == BytesMemory.FileOlemisc
				|| interaction == ModeCharAttribute.Call
				|| interaction == KindEntrySize.Cmdid
				|| interaction == Funcdesc.Input
				|| interaction == MySql.Data.MySqlClient.Properties.Exception.Publickeyblobex
				|| interaction == ModeAttributeScopes.CmdidTtt
				|| interaction == ExceptionIdentifier.Quality
				|| interaction == Credential.Movefile
				|| interaction == MailGridPushed.OpenWidth
				|| interaction == WindowsStatus.RowInvalid
				|| interaction == EntryRenameNotification.Capacity
				|| interaction == Cell.Mask
				|| interaction == CharformatwRuntime.StatePart
				|| interaction == EventGacEquality.GroupEvt
				|| interaction == StdcallEntry.ListenerAssignable)
			{
				// These interactions share one rule: a busy state falls back to idle on the next
				// processed tick.
				if (ExtraData == ToolTray.Isolation)
				{
					ExtraData = HandlerOperatorLookup.Brush;
					UpdateState(false, true);
				}
			}
			else if (interaction == CounterHeader.Undo)
			{
				if (ExtraData == ToolTray.Isolation)
				{
					ExtraData = HandlerOperatorLookup.Brush;
					UpdateState(false, true);
				}
				// Entries holds a numeric value; when it is empty the trigger is not fired and the
				// item is not rescheduled.
				if (Entries.Length <= 0)
					return;
				GetRoom().FireTrigger(null, this, Binding.Custom);
				// The value is doubled into ticks, so Entries "2" gives TickCountdown 4 and the
				// next trigger fires four Tick calls later.
				TickCountdown = System.Convert.ToInt32(System.Convert.ToDouble(Entries) * 2d);
				TickPending = true;
			}
			else if (interaction == InformationProviderKey.Processor)
			{
				// With no tracked users or no unit list there is nothing to count, and the item is
				// not rescheduled.
				if (UnitCountdowns.Count <= 0 || GetRoom().Units == null)
					return;
				int pending = 0;
				foreach (DataSafe user in GetRoom().Units)
				{
					if (user == null)
						continue;
					// Users that have a Bot are dropped from UnitCountdowns and receive no further
					// countdown or Get calls.
					if (user.Bot != null)
						UnitCountdowns.Remove(user);
					if (UnitCountdowns.ContainsKey(user))
					{
						if (UnitCountdowns[user] > 0)
						{
							// Effects.Enable(4, true) runs once, when a user's count passes 10. Enable(0, true)
							// runs when the count reaches 0 and the user is removed.
							if (UnitCountdowns[user] == 10)
								user.GetSession().User.Effects.Enable(4, true);
							UnitCountdowns[user] = UnitCountdowns[user] - 1;
							// pending counts users still counting down on this tick and decides
							// whether the item reschedules.
							pending = pending + 1;
						}
						else
						{
							UnitCountdowns.Remove(user);
							user.GetSession().User.Effects.Enable(0, true);
						}
					}
				}
				// As long as any user is still counting down, the item stays scheduled. Otherwise
				// UnitCountdowns is emptied.
				if (pending > 0)
				{
					TickCountdown = 0;
					TickPending = true;
				}
				else
					UnitCountdowns.Clear();
			}
			else if (interaction == PolicyTypeMembership.IndexDuplex)
			{
				// The countdown only advances while IsRunning is set.
				if (!IsRunning)
					return;
				// Entries alternates between two values, so each count step spans two ticks. On
				// the half-tick, OnCountdown receives ExtraData minus 0.5.
				if (Entries != ToolTray.Isolation)
				{
					// ExtraData is read as an integer, so it must hold a number here; "5" becomes
					// "4".
					ExtraData = System.Convert.ToString(System.Convert.ToInt32(ExtraData) - 1);
					// When the count reaches 0 the item stops (IsRunning is false) and FireGameTriggers
					// is notified once.
					if (System.Convert.ToInt32(ExtraData) <= 0)
					{
						ExtraData = HandlerOperatorLookup.Brush;
						IsRunning = false;
						GetRoom().FireGameTriggers(0, this, true);
					}
					UpdateState(true, true);
					// Reports the whole count after the step, or the idle value once the count has
					// run out.
					GetRoom().OnCountdown(System.Convert.ToInt32(ExtraData));
					Entries = ToolTray.Isolation;
				}
				else
				{
					// Example: with ExtraData "4" the room receives 3.5 on this half step.
					GetRoom().OnCountdown(System.Convert.ToInt32(ExtraData) - 0.5);
					Entries = HandlerOperatorLookup.Brush;
				}
				// Keeps the item on every Tick call while it runs.
				TickCountdown = 1;
				TickPending = true;
			}
			else if (interaction == ContentTransaction.Transform)
			{
				if (ExtraData == null)
					return;
				string next;
				// ExtraData moves one step through a fixed sequence of four values; any other
				// value, including the last one, stops the branch without rescheduling.
				if (ExtraData == ElementFlag.ImageMemallocfailure)
					next = SectionLock.Gregorian;
				else if (ExtraData == SectionLock.Gregorian)
					next = CoreArgsSource.InfoDefault;
				else if (ExtraData == CoreArgsSource.InfoDefault)
					next = MySql.Data.Types.Double.ObjectHeight;
				else if (ExtraData == MySql.Data.Types.Double.ObjectHeight)
					next = SchannelInitEncoder.LogUnderlined;
				else
					return;
				ExtraData = next;
				// The item is placed again one tile lower in Y with its new state.
				Room.PlaceFloorItem(null, this, X, Y - 1, 0, false, true);
				TickPending = true;
			}
		}
		/// <summary>
		/// The two flags are independent: save queues the item for storage and broadcast sends it
		/// to every user in the room.
		/// </summary>
		public void UpdateState(bool save, bool broadcast)
		{
			// save queues the item in ItemsToSave for a later save, unless it is already in ItemsToSave
			// or Supported, so it is never added twice.
			if (save)
			{
				RightHandle room = GetRoom();
				// An id already in ItemsToSave or Supported is skipped.
				if (room.ItemsToSave.Contains(Id) == false && room.Supported.ContainsKey(Id) == false)
					room.ItemsToSave.Add(Id, this);
			}
			// broadcast sends the item to the room. Items with IsFloorItem send message 88 with only id
			// and state; all others send 85 with the full Serialize data.
			if (broadcast == true)
			{
				EnumSmtp message = new EnumSmtp();
				if (IsFloorItem)
				{
					message.Header = 88;
					message.Body = new List<byte>();
					// The id is sent as text here, unlike the numeric id in the floor branch of
					// Serialize.
					AppendText(message, Id.ToString());
					AppendText(message, ExtraData);
				}
				else
				{
					message.Header = 85;
					message.Body = new List<byte>();
					// Reached for wall items and for items that are neither type; Serialize
					// appends nothing for the latter, so that message carries only the header.
					Serialize(message);
				}
				GetRoom().SendToAll(message, null);
			}
		}
		/// <summary>
		/// Writes the item fields for IsFloorItem items or IsWallItem items only. For any other item nothing
		/// is appended.
		/// </summary>
		public void Serialize(EnumSmtp message)
		{
			// Wall and floor items use different field orders, and the two layouts have no field
			// in common after the sprite id.
			if (IsFloorItem)
			{
				AppendNumber(message, (int)Id);
				AppendNumber(message, GetDefinition().SpriteId);
				AppendNumber(message, X);
				AppendNumber(message, Y);
				AppendNumber(message, Rotation);
				// Z is written as text with any comma replaced by a dot, so a culture that uses a
				// decimal comma still produces "1.5" and not "1,5".
				AppendText(message, Z.ToString().Replace(',', '.'));
				AppendNumber(message, 0);
				AppendText(message, ExtraData);
				AppendNumber(message, -1);
				// The last field is false only for the one interaction that matches
				// IndexAsync.Queued.
				message.AppendBoolean(GetDefinition().Interaction.ToLower() != IndexAsync.Queued);
			}
			else if (IsWallItem)
			{
				AppendText(message, Id.ToString());
				AppendNumber(message, GetDefinition().SpriteId);
				AppendText(message, WallPosition);
				if (GetDefinition().Interaction.ToLower() == ItemEntry.Process)
					AppendText(message, ExtraData.Split(' ')[0]);
				else
					AppendText(message, ExtraData);
				message.AppendBoolean(GetDefinition().Interaction.ToLower() != IndexAsync.Queued);
			}
		}
		/// <summary>
		/// Writes an int in a variable-length form: the first byte holds the low 2 bits, the byte
		/// count in bits 3 to 5 and the sign in bit 2, and each later byte holds 6 more bits; every
		/// byte is offset by 64.
		/// </summary>
		private static void AppendNumber(EnumSmtp message, int value)
		{
			byte[] buffer = new byte[6];
			int position = 0;
			int length = 1;
			// Math.Abs throws OverflowException for int.MinValue, so that value cannot be written.
			int sign = value < 0 ? 4 : 0;
			value = Math.Abs(value);
			buffer[position++] = (byte)(64 + (value & 3));
			// Trace for 5: the first byte is 64 + 1 = 65, the shift leaves 1, the second byte is
			// 65, and the first becomes 65 | 2 << 3 = 81, giving [81, 65]; -5 gives [85, 65].
			for (value >>= 2; value != 0; value >>= 6)
			{
				length++;
				buffer[position++] = (byte)(64 + (value & 63));
			}
			buffer[0] = (byte)(buffer[0] | length << 3 | sign);
			// Copies only the bytes in use; at most 6 are needed, since 2 + 6 × 5 bits cover 32
			// bits.
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
				result[i] = buffer[i];
			message.AppendBytes(result);
		}
		private static void AppendText(EnumSmtp message, string value)
		{
			message.AppendRawText(value, FlagsIntroducedNavigator.Encoding);
			// Byte 2 ends each text field, so a reader finds the end of a string by that byte.
			message.Body.Add(2);
		}
		/// <summary>
		/// The definition is resolved lazily from DefinitionId and cached in Definition for later calls.
		/// </summary>
		public ManifestNamesSignature GetDefinition()
		{
			// A null result is not cached, so every later call repeats the lookup until it
			// succeeds.
			if (Definition == null)
				Definition = FlagsIntroducedNavigator.Game.Definitions.GetDefinition(DefinitionId);
			return Definition;
		}
		/// <summary>
		/// The room is resolved lazily from RoomId and cached in Room.
		/// </summary>
		public RightHandle GetRoom()
		{
			// The room passed to the constructor is used first, and RoomId is used only when that
			// was null.
			if (Room == null)
				Room = FlagsIntroducedNavigator.Game.Rooms.GetRoom(RoomId);
			return Room;
		}
		/// <summary>
		/// Picks a new handler object for the item's interaction, checking in order; any
		/// interaction not listed gets the default handler built from StateCount.
		/// </summary>
		public ArrayInternalElement GetHandler()
		{
			string interaction = GetDefinition().Interaction.ToLower();
			if (interaction == CollectionPermission.KeyCould)
				return new CounterIndexerReference();
			if (interaction == SoapGridMore.AlignmentJit)
				return new FieldProvider();
			if (interaction == TypeHeader.DescrYes)
				return new CommpropNative();
			if (interaction == Notify.CmsAddress)
				return new IconEnum();
			if (interaction == MibFile.StructName)
				return new InternalOrientationHelper();
			if (interaction == SortedMemberFork.EnumHandle)
				return new MinmaxinfoGridContainer();
			if (interaction == AssemblyMessage.Subset)
				return new LayoutNamesAssembly();
			if (interaction == EditOifi.Horiz)
				return new LayoutGrid();
			if (interaction == ArgumentData.Last)
				return new ComparerEvidenceGrid(GetDefinition().StateCount);
			if (interaction == EntryEmf.Scaling)
				return new InfoObjectHandle();
			if (interaction == PolicyTypeMembership.IndexDuplex)
				return new SystemManagerShowing();
			if (interaction == HandleObject.BuildRow)
				return new BaseTree();
			if (interaction == ReceiveInfoCollection.CommonAuto)
				return new CasingBuilt();
			if (interaction == Spn.KeyTimer)
				return new SettingsFlags();
			if (interaction == ExceptionIdentifier.Quality)
				return new VersionSehServer();
			// These interactions share one handler type.
			if (interaction == Time.PropStyle
				|| interaction == BytesMemory.FileOlemisc
				|| interaction == ModeCharAttribute.Call
				|| interaction == InformationProviderKey.Processor
				|| interaction == Credential.Movefile)
				return new StructuralRenderer();
			if (interaction == KindEntrySize.Cmdid || interaction == Funcdesc.Input)
				return new AttributeCom();
			if (interaction == CounterHeader.Undo)
				return new GripPara();
			if (interaction == MailGridPushed.OpenWidth)
				return new BoyerCancellable();
			if (interaction == MySql.Data.MySqlClient.Properties.Exception.Publickeyblobex)
				return new ParametersDirectionCell();
			if (interaction == ModeAttributeScopes.CmdidTtt)
				return new Action();
			if (interaction == WindowsStatus.RowInvalid)
				return new MySql.Data.Types.Type();
			if (interaction == EntryRenameNotification.Capacity)
				return new DomainPostCompression();
			if (interaction == Cell.Mask
				|| interaction == CharformatwRuntime.StatePart
				|| interaction == EventGacEquality.GroupEvt)
				return new Internal();
			if (interaction == Band.Tool)
				return new PropertyStateEntry();
			// Also reached when Interaction matches none of the values above.
			return new AccessibleWrapperCng(GetDefinition().StateCount);
		}
		/// <summary>
		/// Returns the tile the item faces: rotation 0 is Y - 1, 2 is X + 1, 4 is Y + 1 and 6 is X
		/// - 1, so rotation 0 at (3,4) gives (3,3).
		/// </summary>
		public StateParametersList GetFrontTile()
		{
			StateParametersList position = new StateParametersList(X, Y);
			if (Rotation == 0)
				position.Y -= 1;
			else if (Rotation == 2)
				position.X += 1;
			else if (Rotation == 4)
				position.Y += 1;
			else if (Rotation == 6)
				position.X -= 1;
			// Any other rotation leaves the position unchanged, so the item's own tile is
			// returned.
			return position;
		}
		/// <summary>
		/// Mirror of GetFrontTile, one step the opposite way. Rotation 2 at (3,4) gives (2,4).
		/// </summary>
		public StateParametersList GetBackTile()
		{
			StateParametersList position = new StateParametersList(X, Y);
			if (Rotation == 0)
				position.Y += 1;
			else if (Rotation == 2)
				position.X -= 1;
			else if (Rotation == 4)
				position.Y -= 1;
			else if (Rotation == 6)
				position.X += 1;
			// As with GetFrontTile, rotations other than 0, 2, 4 and 6 return the item's own tile.
			return position;
		}
	}
}
