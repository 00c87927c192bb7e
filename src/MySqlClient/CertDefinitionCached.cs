using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
namespace MySql.Data.MySqlClient
{
	public class CertDefinitionCached
	{
		public bool Context;
		public bool Node;
		public bool Invalid;
		public bool Part;
		public bool Flags;
		public bool Check;
		public RightHandle Iis;
		public ManifestNamesSignature Column;
		public Dictionary<int, TypeListenerSection> Event;
		public Dictionary<DataSafe, int> Set;
		public double Script;
		public ObjectField Text;
		public int Rdw;
		public int Packets;
		public int Request;
		public int Metadata;
		public string Cor;
		public string Domain;
		public string Entries;
		public string Lvm;
		public string Scheduler;
		public string Top;
		public string Enc;
		public string Row;
		public uint Log;
		public uint Handshake;
		public uint Width;
		public uint Enum;
		public uint Sig;
		public CertDefinitionCached(uint size, uint name, uint offset, string value, int buffer, int inherit, double hbmp, int type, string socket, RightHandle expr)
		{
			Log = size;
			Handshake = name;
			Width = offset;
			Cor = value;
			Rdw = buffer;
			Packets = inherit;
			Script = hbmp;
			Request = type;
			Row = socket;
			Node = false;
			Metadata = 0;
			Enum = 0;
			Sig = 0;
			Check = false;
			Context = false;
			Domain = ClientBorderArgument.PrevInterface;
			Text = ObjectField.Net;
			Entries = ArgsEnumerator.Builder;
			Lvm = ArgsEnumerator.Builder;
			Scheduler = ArgsEnumerator.Builder;
			Top = ArgsEnumerator.Builder;
			Enc = ArgsEnumerator.Builder;
			Set = new Dictionary<DataSafe, int>();
			Column = FlagsIntroducedNavigator.Game.Request.Length(offset);
			Iis = expr;
			// A missing definition is reported, and the item is built no further.
			if (SetDraw() == null) { BarElement.Changed(KeyFunc.Registration + offset); return; }
			string interaction = SetDraw().Event.ToLower();
			if (interaction == CollectionPermission.KeyCould)
			{
				Metadata = 0;
				Node = true;
			}
			else if (interaction == AttributeListLayout.SpiGeneral)
			{
				Flags = true;
				expr.Output = true;
			}
			else if (interaction == DeclarationKindsRaw.Buffers)
			{
				Check = true;
			}
			else if (interaction == InfoProvider.SystemColor)
			{
				Domain = BufferBrowserSource.Store;
			}
			else if (interaction == MetadataWriter.TypeOffset)
			{
				Domain = AttributeField.SizeData;
			}
			else if (interaction == ControlArrowExt.TokenError)
			{
				Domain = ListInsufficientEvent.Sel;
			}
			else if (interaction == SignatureViolation.Eof)
			{
				Domain = HandledPromptCreating.Bad;
			}
			// Part and Invalid come from the same Strip value, so at most one of them is true.
			// This choice selects the Scroll format.
			Invalid = SetDraw().Strip == 'i';
			Part = SetDraw().Strip == 's';
			Event = Delimiter().Authenticate(SetDraw().Encrypted, SetDraw().Label, Rdw, Packets, type);
		}
		/// <summary>
		/// Event depends on position and rotation, so it is rebuilt whenever they change.
		/// </summary>
		public void Query(int riid, int pformatetc, double src)
		{
			Rdw = riid;
			Packets = pformatetc;
			Script = src;
			Event = Delimiter().Authenticate(SetDraw().Encrypted, SetDraw().Label, Rdw, Packets, Request);
		}
		public void Next()
		{
			// Metadata is a tick countdown. While it is still positive the item waits, unless
			// Check is set, which forces processing on every call.
			Metadata = Metadata - 1;
			if (Metadata > 0 && !Check)
				return;
			Node = false;
			Metadata = 0;
			string interaction = SetDraw().Event.ToLower();
			if (interaction == SortedMemberFork.EnumHandle)
			{
				DataSafe user = null;
				if (Enum > 0)
					user = Delimiter().Active(Enum);
				if (user != null && user.Resource == Rdw && user.Show == Packets)
				{
					Cor = ToolTray.Isolation;
					StateParametersList target = Pattern();
					user.Bytes(target.Mscorlib, target.State);
					Metadata = 0;
					Node = true;
					Down(false, true);
					return;
				}
				if (user != null && StateParametersList.Get(new StateParametersList(user.Resource, user.Show), Pattern()))
				{
					user.Thresh = false;
					user.Cmsg = true;
					Cor = HandlerOperatorLookup.Brush;
					Enum = 0;
					Down(false, true);
					Delimiter().Fields();
					return;
				}
				if (Cor == ToolTray.Isolation)
				{
					Cor = HandlerOperatorLookup.Brush;
					Down(false, true);
				}
				if (user == null)
					Enum = 0;
			}
			else if (interaction == CollectionPermission.KeyCould)
			{
				bool occupied = false;
				bool linked = false;
				if (Enum > 0)
				{
					bool skipReset = false;
					DataSafe user = Delimiter().Active(Enum);
					if (user != null)
					{
						StateParametersList userPosition = new StateParametersList(user.Resource, user.Show);
						if (StateParametersList.Get(userPosition, new StateParametersList(Rdw, Packets)))
						{
							user.Thresh = false;
							// Base counts the ticks a user stands on the item before the transfer.
							// A value of -1 means not started, so the countdown begins at 1.
							if (user.Base == -1)
								user.Base = 1;
							// Without a link, or with a link whose room resolves to 0, the user is
							// pushed back out to the front tile instead of being moved.
							uint link = SymbolEqual.Identifier(Log);
							if (link == 0 || SymbolEqual.Left(link) == 0)
							{
								user.Thresh = false;
								user.Cmsg = true;
								Enum = 0;
								StateParametersList exit = Flow();
								user.Bytes(exit.Mscorlib, exit.State);
							}
							else
							{
								linked = true;
								if (user.Base != 0)
								{
									user.Base = user.Base - 1;
									skipReset = true;
								}
								else
								{
									link = SymbolEqual.Identifier(Log);
									uint linkedRoom = SymbolEqual.Left(link);
									// A link into the same room moves the user directly. A link
									// into another room queues a room-change request instead, but
									// only when IndexNet is null.
									if (linkedRoom == Handshake)
									{
										CertDefinitionCached target = Delimiter().GetUpdate(link);
										if (target != null)
										{
											user.Create(target.Rdw, target.Packets, target.Script);
											int targetRotation = target.Request;
											if (!user.Exception.ContainsKey(ExtInfo.Center) && !user.Simpleregion)
											{
												// A rotation difference of at most 1 turns only
												// Horizontal. A larger difference also snaps Idl to
												// the target item's rotation.
												int difference = user.Idl - targetRotation;
												user.Horizontal = user.Idl;
												if (user.Exception.ContainsKey(NameOffsets.Server))
												{
													if (user.Idl == 2 || user.Idl == 4)
													{
														if (difference > 0)
															user.Horizontal = user.Idl - 1;
														else if (difference < 0)
															user.Horizontal = user.Idl + 1;
													}
													else if (user.Idl == 0 || user.Idl == 6)
													{
														if (difference > 0)
															user.Horizontal = user.Idl - 1;
														else if (difference < 0)
															user.Horizontal = user.Idl + 1;
													}
												}
												else if (difference > -2 && difference < 2)
												{
													user.Horizontal = targetRotation;
												}
												else
												{
													user.Horizontal = targetRotation;
													user.Idl = targetRotation;
												}
												user.Bounds = true;
											}
											target.Cor = IgnoredUnion.Write;
											target.Down(false, true);
											// The target records the arriving user so that its own
											// Next can release them onto its front tile.
											target.Sig = Enum;
										}
										else
										{
											user.Thresh = false;
											user.Cmsg = true;
										}
									}
									else if (user.IndexNet == null)
									{
										FlagsIntroducedNavigator.Game.Set.Version.Add(new StyleDataEvent(user.Font().Filename, user.Font().Ignore, linkedRoom, link));
									}
								}
							}
						}
						else if (StateParametersList.Get(userPosition, Flow()))
						{
							user.Thresh = true;
							occupied = true;
							bool inside = true;
							// For users with Simpleregion set, String(true) is called only when
							// their recorded destination differs from this tile.
							if (user.Simpleregion)
								inside = user.Assembly == Rdw && user.Handle == Packets;
							if (!inside)
								user.String(true);
							user.Cmsg = false;
							user.Thresh = true;
							StateParametersList entry = new StateParametersList(Rdw, Packets);
							user.Bytes(entry.Mscorlib, entry.State);
							skipReset = true;
						}
					}
					if (!skipReset)
						Enum = 0;
				}
				if (Sig > 0)
				{
					DataSafe arriving = Delimiter().Active(Sig);
					if (arriving != null)
					{
						occupied = true;
						arriving.Thresh = false;
						arriving.Cmsg = true;
						if (StateParametersList.Get(new StateParametersList(arriving.Resource, arriving.Show), new StateParametersList(Rdw, Packets)))
						{
							StateParametersList exit = Flow();
							arriving.Bytes(exit.Mscorlib, exit.State);
						}
					}
					Sig = 0;
				}
				// Occupied takes precedence over linked. Down is sent only when the state actually
				// changes, which avoids redundant broadcasts.
				string state = occupied ? ToolTray.Isolation : linked ? IgnoredUnion.Write : HandlerOperatorLookup.Brush;
				if (Cor != state)
				{
					Cor = state;
					Down(false, true);
				}
				// Reschedules after one tick so the teleport sequence keeps advancing while users
				// are involved.
				Metadata = 1;
				Node = true;
			}
			else if (interaction == SoapGridMore.AlignmentJit)
			{
				Cor = FlagsIntroducedNavigator.RandomNumber(0, 7).ToString();
				Down(true, true);
			}
			else if (interaction == TypeHeader.DescrYes)
			{
				Cor = FlagsIntroducedNavigator.RandomNumber(1, 6).ToString();
				Down(true, true);
			}
			else if (interaction == Notify.CmsAddress)
			{
				Cor = FlagsIntroducedNavigator.RandomNumber(1, 10).ToString();
				Down(true, true);
			}
			else if (interaction == MibFile.StructName)
			{
				if (Cor == HandlerOperatorLookup.Brush)
				{
					Cor = FlagsIntroducedNavigator.RandomNumber(1, 4).ToString();
					Metadata = 20;
					Node = true;
				}
				else if (Cor != StatdataCompilation.Itemfrompoint)
				{
					Cor = StatdataCompilation.Itemfrompoint;
				}
				Down(false, true);
			}
			else if (interaction == AssemblyMessage.Subset)
			{
				if (Cor == ToolTray.Isolation)
				{
					Cor = HandlerOperatorLookup.Brush;
					Down(false, true);
				}
			}
			else if (interaction == EditOifi.Horiz)
			{
				if (Cor != ToolTray.Isolation)
					return;
				DataSafe user = Delimiter().Active(Enum);
				if (user != null)
				{
					user.Thresh = false;
					user.Cmsg = true;
					user.Signature(SetDraw().Exists[FlagsIntroducedNavigator.RandomNumber(0, SetDraw().Exists.Count - 1)]);
				}
				Enum = 0;
				Cor = HandlerOperatorLookup.Brush;
				Down(false, true);
			}
			else if (interaction == DeclarationKindsRaw.Buffers)
			{
				// The early return requires both Entries and Lvm to be empty. The null check below
				// still stops when only one of them is null.
				if (string.IsNullOrEmpty(Entries) && string.IsNullOrEmpty(Lvm))
					return;
				// Only the user standing on the item's own tile is handled.
				DataSafe user = Delimiter().Mime(new StateParametersList(Rdw, Packets).Mscorlib, new StateParametersList(Rdw, Packets).State);
				if (user == null || user.IndexNet != null)
					return;
				if (Entries == null || Lvm == null)
					return;
				EnumSmtp message = new EnumSmtp(266);
				AppendNumber(message, user.Non);
				AppendText(message, user.Font().Ignore.Rdm);
				AppendText(message, user.Font().Ignore.Value.ToLower());
				AppendText(message, user.Font().Ignore.Process);
				Iis.Disconnect(message, null);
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
				if (Cor == ToolTray.Isolation)
				{
					Cor = HandlerOperatorLookup.Brush;
					Down(false, true);
				}
			}
			else if (interaction == CounterHeader.Undo)
			{
				if (Cor == ToolTray.Isolation)
				{
					Cor = HandlerOperatorLookup.Brush;
					Down(false, true);
				}
				if (Entries.Length <= 0)
					return;
				Delimiter().Brush(null, this, Binding.Custom);
				Metadata = System.Convert.ToInt32(System.Convert.ToDouble(Entries) * 2d);
				Node = true;
			}
			else if (interaction == InformationProviderKey.Processor)
			{
				if (Set.Count <= 0 || Delimiter().LengthButton == null)
					return;
				int pending = 0;
				foreach (DataSafe user in Delimiter().LengthButton)
				{
					if (user == null)
						continue;
					// Users that have an IndexNet are dropped from Set and receive no further
					// countdown or Get calls.
					if (user.IndexNet != null)
						Set.Remove(user);
					if (Set.ContainsKey(user))
					{
						if (Set[user] > 0)
						{
							// Get(4, true) runs once, when a user's count passes 10. Get(0, true)
							// runs when the count reaches 0 and the user is removed.
							if (Set[user] == 10)
								user.Font().Ignore.Text.Get(4, true);
							Set[user] = Set[user] - 1;
							pending = pending + 1;
						}
						else
						{
							Set.Remove(user);
							user.Font().Ignore.Text.Get(0, true);
						}
					}
				}
				// As long as any user is still counting down, the item stays scheduled. Otherwise
				// Set is emptied.
				if (pending > 0)
				{
					Metadata = 0;
					Node = true;
				}
				else
					Set.Clear();
			}
			else if (interaction == PolicyTypeMembership.IndexDuplex)
			{
				if (!Context)
					return;
				// Entries alternates between two values, so each count step spans two ticks. On
				// the half-tick, TlsKey receives Cor minus 0.5.
				if (Entries != ToolTray.Isolation)
				{
					Cor = System.Convert.ToString(System.Convert.ToInt32(Cor) - 1);
					// When the count reaches 0 the item stops (Context is false) and OutputConsole
					// is notified once.
					if (System.Convert.ToInt32(Cor) <= 0)
					{
						Cor = HandlerOperatorLookup.Brush;
						Context = false;
						Delimiter().OutputConsole(0, this, true);
					}
					Down(true, true);
					Delimiter().TlsKey(System.Convert.ToInt32(Cor));
					Entries = ToolTray.Isolation;
				}
				else
				{
					Delimiter().TlsKey(System.Convert.ToInt32(Cor) - 0.5);
					Entries = HandlerOperatorLookup.Brush;
				}
				Metadata = 1;
				Node = true;
			}
			else if (interaction == ContentTransaction.Transform)
			{
				// States advance through a fixed four-step cycle. Any value outside that cycle,
				// including the last one, ends processing without rescheduling.
				if (Cor == null)
					return;
				string next;
				if (Cor == ElementFlag.ImageMemallocfailure)
					next = SectionLock.Gregorian;
				else if (Cor == SectionLock.Gregorian)
					next = CoreArgsSource.InfoDefault;
				else if (Cor == CoreArgsSource.InfoDefault)
					next = MySql.Data.Types.Double.ObjectHeight;
				else if (Cor == MySql.Data.Types.Double.ObjectHeight)
					next = SchannelInitEncoder.LogUnderlined;
				else
					return;
				Cor = next;
				// The item is moved one tile down on the second coordinate, with its height given
				// as 0.
				Iis.Eras(null, this, Rdw, Packets - 1, 0, false, true);
				Node = true;
			}
		}
		public void Down(bool attr, bool back)
		{
			// save queues the item in Response for a later save, unless it is already in Response
			// or Supported, so it is never added twice.
			if (attr)
			{
				RightHandle handler = Delimiter();
				if (handler.Response.Contains(Log) == false && handler.Supported.ContainsKey(Log) == false)
					handler.Response.Add(Log, this);
			}
			// broadcast sends the item to the room. Items with Part send message 88 with only id
			// and state; all others send 85 with the full Scroll data.
			if (back == true)
			{
				EnumSmtp message = new EnumSmtp();
				if (Part)
				{
					message.Args = 88;
					message.Block = new List<byte>();
					AppendText(message, Log.ToString());
					AppendText(message, Cor);
				}
				else
				{
					message.Args = 85;
					message.Block = new List<byte>();
					Scroll(message);
				}
				Delimiter().Disconnect(message, null);
			}
		}
		/// <summary>
		/// Writes the item fields for Part items or Invalid items only. For any other item nothing
		/// is appended.
		/// </summary>
		public void Scroll(EnumSmtp value)
		{
			if (Part)
			{
				AppendNumber(value, (int)Log);
				AppendNumber(value, SetDraw().Length);
				AppendNumber(value, Rdw);
				AppendNumber(value, Packets);
				AppendNumber(value, Request);
				// The height is written with '.' as the decimal point regardless of culture,
				// because ToString can produce ',' under some cultures.
				AppendText(value, Script.ToString().Replace(',', '.'));
				AppendNumber(value, 0);
				AppendText(value, Cor);
				AppendNumber(value, -1);
				value.Leave(SetDraw().Event.ToLower() != IndexAsync.Queued);
			}
			else if (Invalid)
			{
				AppendText(value, Log.ToString());
				AppendNumber(value, SetDraw().Length);
				AppendText(value, Row);
				if (SetDraw().Event.ToLower() == ItemEntry.Process)
					AppendText(value, Cor.Split(' ')[0]);
				else
					AppendText(value, Cor);
				value.Leave(SetDraw().Event.ToLower() != IndexAsync.Queued);
			}
		}
		/// <summary>
		/// Encodes a signed int as 1 to 6 bytes, each offset by 64. The first byte holds the low 2
		/// bits of the magnitude, the total byte count shifted left by 3, and bit value 4 for a
		/// negative sign. Each later byte carries 6 more bits, low bits first. For example, 5
		/// becomes {81, 65}: 64+1 with length 2 (16) gives 81, then 64+1 gives 65. Math.Abs throws
		/// OverflowException for int.MinValue.
		/// </summary>
		private static void AppendNumber(EnumSmtp message, int value)
		{
			byte[] buffer = new byte[6];
			int position = 0;
			int length = 1;
			int sign = value < 0 ? 4 : 0;
			value = Math.Abs(value);
			buffer[position++] = (byte)(64 + (value & 3));
			// 2 bits plus up to five 6-bit groups cover all 31 magnitude bits, so the 6-byte
			// buffer is never exceeded.
			for (value >>= 2; value != 0; value >>= 6)
			{
				length++;
				buffer[position++] = (byte)(64 + (value & 63));
			}
			// The length and sign are OR-ed in only after the loop, because the byte count is not
			// known until every group has been written.
			buffer[0] = (byte)(buffer[0] | length << 3 | sign);
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
				result[i] = buffer[i];
			message.Remove(result);
		}
		/// <summary>
		/// Each string is followed by a byte with value 2, which ends the field.
		/// </summary>
		private static void AppendText(EnumSmtp message, string value)
		{
			message.Invoke(value, FlagsIntroducedNavigator.Encoding);
			message.Block.Add(2);
		}
		/// <summary>
		/// The definition is resolved lazily from Width and cached in Column for later calls.
		/// </summary>
		public ManifestNamesSignature SetDraw()
		{
			if (Column == null)
				Column = FlagsIntroducedNavigator.Game.Request.Length(Width);
			return Column;
		}
		/// <summary>
		/// The room is resolved lazily from Handshake and cached in Iis.
		/// </summary>
		public RightHandle Delimiter()
		{
			if (Iis == null)
				Iis = FlagsIntroducedNavigator.Game.Set.Init(Handshake);
			return Iis;
		}
		/// <summary>
		/// Maps the interaction name to its handler object. Names that are not matched fall back to
		/// AccessibleWrapperCng.
		/// </summary>
		public ArrayInternalElement SetEqual()
		{
			string interaction = SetDraw().Event.ToLower();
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
				return new ComparerEvidenceGrid(SetDraw().Name);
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
			return new AccessibleWrapperCng(SetDraw().Name);
		}
		/// <summary>
		/// Returns the tile one step away from the item along its rotation: 0 gives y-1, 2 gives
		/// x+1, 4 gives y+1, 6 gives x-1. Any other rotation returns the item's own tile. For
		/// example, rotation 2 at (3,4) gives (4,4).
		/// </summary>
		public StateParametersList Flow()
		{
			StateParametersList position = new StateParametersList(Rdw, Packets);
			if (Request == 0)
				position.State -= 1;
			else if (Request == 2)
				position.Mscorlib += 1;
			else if (Request == 4)
				position.State += 1;
			else if (Request == 6)
				position.Mscorlib -= 1;
			return position;
		}
		/// <summary>
		/// Mirror of Flow, one step the opposite way. Rotation 2 at (3,4) gives (2,4).
		/// </summary>
		public StateParametersList Pattern()
		{
			StateParametersList position = new StateParametersList(Rdw, Packets);
			if (Request == 0)
				position.State += 1;
			else if (Request == 2)
				position.Mscorlib -= 1;
			else if (Request == 4)
				position.State -= 1;
			else if (Request == 6)
				position.Mscorlib += 1;
			return position;
		}
	}
}
