using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using System;
using System.Collections.Generic;
using System.Data;

namespace MySql.Data.Types
{
	public partial class TraceFromDrop
	{
		public bool State;

		public bool Unmappable;

		public bool Num;

		public bool Name;

		public bool Writebuffering;

		public bool Upload;

		public bool Control;

		public bool Format;

		public bool Url;

		public bool Theme;

		public bool ControlAttributes;

		public bool Culture;

		public bool Flags;

		public bool Onitem;

		public EventNativeEcho Button;

		public ViewMethod Multi;

		public LibraryDiffieSession Provider;

		public SingleConverterBypass Text;

		public Sink Rows;

		public PolicyServicesMapping Preference;

		public AccessAssembly Size;

		public Dictionary<uint, int> Descr;

		public double Top;

		public int Online;

		public int Title;

		public int Assembly;

		public int High;

		public int Showkeyboardcues;

		public int Box;

		public int DescrDomain;

		public int Params;

		public int View;

		public int Store;

		public int Version;

		public int Failed;

		public int ControlCheck;

		public int Checkmark;

		public int Type;

		public int Double;

		public int Index;

		public int Cor;

		public int Dfcs;

		public List<uint> Unregister;

		public List<uint> Supported;

		public List<string> Field;

		public List<uint> Rgbinit;

		public List<uint> NameChar;

		public List<AttributeServer> Body;

		public string NameValue;

		public string Reset;

		public string App;

		public string Process;

		public string Rdm;

		public string Value;

		public uint Captureblt;

		public uint Today;

		public uint Section;

		public uint Msg;

		public uint SupportedOrigin;

		public uint Ttm;

		public uint Handle;

		public uint Default;

		/// <summary>
		/// Body is cleared first so that reloading never duplicates rooms. It is filled from rows
		/// matched on NameValue.
		/// </summary>
		public void Set(LinkEqual database)
		{
			this.Body.Clear();
			database.Command.Parameters.Add(new MySqlParameter(SafeObjEvent.KeyPut, this.NameValue));
			foreach (DataRow dataRow in database.GetTable(CompatibleCallbackManager.GradientContainer).Rows)
			{
				this.Body.Add(FlagsIntroducedNavigator.Game.Rooms.GetRoomData((uint)dataRow[TerminatorSafe.Upgrade], dataRow));
			}
		}

		public void Message()
		{
			using (LinkEqual ds = new LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database))
			{
				ds.Execute(OptionsParserWindows.CollectionName + this.Msg.ToString() + VariableStartModule.Always + this.Captureblt.ToString() + DiffieItem.Codepage);
			}
			// Msg is reset only after the database write, which needs the old room id.
			this.Msg = 0u;
			if (this.Preference != null)
			{
				this.Preference.Display(false);
			}
		}

		/// <summary>
		/// The client is told first; the database write happens only when save is true.
		/// </summary>
		public void Displayed(bool save)
		{
			EnumSmtp reply = new EnumSmtp(6u);
			string item = string.Concat(this.Online, ConversionSer.Hotkey);
			reply.AppendRawText(item, FlagsIntroducedNavigator.Encoding);
			reply.Body.Add(2);
			this.Multi.Send(reply);
			if (save)
			{
				using (LinkEqual database = new LinkEqual(FlagsIntroducedNavigator.Database))
				{
					database.Execute(MetafileHandle.Visual + this.Online + PolicyVersioning.Token + this.Captureblt.ToString() + Horizontal.Handles);
				}
			}
		}

		public void Doc(bool config, int row)
		{
			EnumSmtp reply = new EnumSmtp(438u);
			reply.AppendBytes(WireNumber.Encode(this.Title));
			reply.AppendBytes(WireNumber.Encode(row));
			reply.AppendBytes(WireNumber.Encode(0));
			this.Multi.Send(reply);
		}

		/// <summary>
		/// A per-user list in Memid, if present, decides alone. Otherwise the Rank is checked
		/// through List, and State grants everything as a fallback.
		/// </summary>
		public bool Layout(string right)
		{
			if (!FlagsIntroducedNavigator.Game.Ranks.UserRights.ContainsKey(this.Captureblt))
			{
				if (!FlagsIntroducedNavigator.Game.Ranks.HasRight(this.Today, right))
				{
					if (!this.State)
					{
						return false;
					}
				}
			}
			else if (!FlagsIntroducedNavigator.Game.Ranks.UserRights[this.Captureblt].Contains(right))
			{
				return false;
			}
			return true;
		}

		public void Int(string text)
		{
			// Assumes the user is in a room, with Msg nonzero, and has an entry there.
			DataSafe dataSafe = FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.Msg).GetUnitByUserId(this.Captureblt);
			EnumSmtp reply = new EnumSmtp(25u);
			reply.AppendBytes(WireNumber.Encode(dataSafe.Id));
			reply.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
			reply.Body.Add(2);
			reply.AppendBoolean(false);
			FlagsIntroducedNavigator.Game.Sessions.GetByUserId(this.Captureblt).Send(reply);
		}

		public RightHandle SetBytes()
		{
			// A Msg of 0 means no room, so null is returned.
			if (this.Msg > 0u)
			{
				return FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.Msg);
			}
			return null;
		}
	}
}
