/*
 * Holds one unit's stored stats and position, derives a level by comparing Experience with a
 * threshold table, and builds outgoing messages about it. AddExperience and SpendEnergy change the
 * stats, mark SaveState for saving unless it is Metadata, and broadcast to the room found through
 * GetRoom. SerializeInfo and SerializeForInventory write the fields into an EnumSmtp message,
 * every number going through EncodeWireInt and each text field followed by a byte 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.Common;
using System.IO;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient 
{
	public class DocinfoStackArray {
		/// <summary>
		/// Nineteen ascending thresholds; GetLevel relies on this order, so levels run from 1 to
		/// 20.
		/// </summary>
		public int[] ExperienceLevels = new int[] {100, 200, 400, 600, 1000, 1300, 1800, 2400, 3200, 4300, 7200, 8500, 10100, 13300, 17500, 23000, 51900, 120000, 240000};
		public int Experience;
		public int Energy;
		public int Nutrition;
		public uint Id;
		public uint OwnerId;
		public int X;
		public uint RoomId;
		public int Y;
		public int Respect;
		public double CreatedTime;
		public double Z;
		public uint Kind;
		public string Name;
		public string Race;
		public string Color;
		public bool Per;
		public TypeFamiliesHandler SaveState;
		/// <summary>
		/// The constructor does not set this, so it stays 0 until assigned, and that 0 goes into
		/// the messages.
		/// </summary>
		public int UnitId;

		public DocinfoStackArray(uint id, uint ownerId, uint roomId, string name, uint kind, string race, string color,
			int experience, int energy, int nutrition, int respect, double createdTime, int x, int y, double z)
		{
			this.Id = id;
			this.OwnerId = ownerId;
			this.RoomId = roomId;
			this.Name = name;
			this.Kind = kind;
			this.Race = race;
			this.Color = color;
			this.Experience = experience;
			this.Energy = energy;
			this.Nutrition = nutrition;
			this.Respect = respect;
			this.CreatedTime = createdTime;
			this.X = x;
			this.Y = y;
			this.Z = z;
			this.Per = false;
			this.SaveState = TypeFamiliesHandler.Frerr;
		}

		/// <summary>
		/// Packs sign and magnitude into 1 to 6 bytes, each with bit 6 set: the first byte holds
		/// the low 2 bits, the byte count in bits 3 to 5 and the sign in bit 2, and each later byte
		/// holds 6 more bits. For 5 the first byte is 65 and the leftover 1 gives a second byte 65,
		/// so the length 2 makes the first byte 81 and the result is {81, 65}. Zero gives {72} and
		/// -1 gives {77}. For int.MinValue, Math.Abs throws OverflowException.
		/// </summary>
		private static byte[] EncodeWireInt(int value)
		{
			byte[] buffer = new byte[6];
			int position = 0;
			int length = 1;
			int sign = value < 0 ? 4 : 0;
			int rest = Math.Abs(value);
			buffer[position++] = (byte)(64 + (rest & 3));
			rest = rest >> 2;
			while (rest != 0)
			{
				length = length + 1;
				buffer[position++] = (byte)(64 + (rest & 63));
				rest = rest >> 6;
			}

			buffer[0] = (byte)(buffer[0] | length << 3 | sign);
			byte[] result = new byte[length];
			Array.Copy(buffer, result, length);
			return result;
		}

		public void AddExperience(int experience, int energy)
		{
			// Energy is spent first, so a level-up below replaces the reduced Energy with 100.
			this.SpendEnergy(energy);
			// The level is read before the experience is added, so the test is against the
			// threshold of the level being left, and the level reached is the next one. The top
			// level has no threshold and is never left.
			if (this.GetRoom() != null && this.GetLevel() <= this.ExperienceLevels.Length && this.Experience + experience >= this.ExperienceLevels[this.GetLevel() - 1])
			{
				this.Energy = 100;
				EnumSmtp levelMessage = new EnumSmtp(24);
				levelMessage.AppendBytes(EncodeWireInt(this.UnitId));
				string text = string.Concat(ContextAssemblyActivator.UrlMask, this.GetLevel() + 1, ComEnumerator.ValueColumn);
				levelMessage.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
				levelMessage.Body.Add(2);
				levelMessage.AppendBytes(EncodeWireInt(0));
				this.GetRoom().SendToAll(levelMessage, null);
			}

			this.Experience = this.Experience + experience;
			// Experience is added even at or above 51900, but then this method neither marks
			// SaveState nor sends a message here; SpendEnergy has already marked SaveState.
			if (this.Experience < 51900)
			{
				if (this.SaveState != TypeFamiliesHandler.Metadata) this.SaveState = TypeFamiliesHandler.Lpfn;
				// No message is built when RoomId is 0, because GetRoom then returns null.
				if (this.GetRoom() != null)
				{
					// Uses the same message id as SerializeInfo, 0x259.
					EnumSmtp experienceMessage = new EnumSmtp(609);
					experienceMessage.AppendBytes(EncodeWireInt((int)this.Id));
					experienceMessage.AppendBytes(EncodeWireInt(this.UnitId));
					experienceMessage.AppendBytes(EncodeWireInt(experience));
					this.GetRoom().SendToAll(experienceMessage, null);
				}
			}
		}

		/// <summary>
		/// The result is clamped to 0..100, so a negative amount restores energy up to the cap.
		/// </summary>
		public void SpendEnergy(int amount)
		{
			this.Energy = this.Energy - amount;
			if (this.Energy > 100)
			{
				this.Energy = 100;
			}
			else if (this.Energy < 0)
			{
				this.Energy = 0;
			}

			if (this.SaveState != TypeFamiliesHandler.Metadata) this.SaveState = TypeFamiliesHandler.Lpfn;
		}

		public void SerializeForInventory(EnumSmtp message)
		{
			message.AppendBytes(EncodeWireInt((int)this.Id));
			message.AppendRawText(this.Name, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
			// Race must hold an integer string, because Convert.ToInt32 throws FormatException
			// otherwise.
			string look = NameAdapterEntry.Encode((int)this.Kind) + NameAdapterEntry.Encode(System.Convert.ToInt32(this.Race)) + this.Color;
			message.AppendRawText(look, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
		}

		public EnumSmtp SerializeInfo()
		{
			EnumSmtp message = new EnumSmtp(0x259);
			message.AppendBytes(EncodeWireInt((int)this.Id));
			message.AppendRawText(this.Name, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
			// For example, Experience 250 gives level 3, and the goal written below is then
			// ExperienceLevels[2], which is 400.
			message.AppendBytes(EncodeWireInt(this.GetLevel()));
			// Each of level, energy and nutrition is followed by a constant; the 100 after Energy
			// matches the cap in SpendEnergy.
			message.AppendBytes(EncodeWireInt(20));
			message.AppendBytes(EncodeWireInt(this.Experience));
			// At the top level the goal shown is the last threshold, the one reached.
			message.AppendBytes(EncodeWireInt(this.ExperienceLevels[Math.Min(this.GetLevel(), this.ExperienceLevels.Length) - 1]));
			message.AppendBytes(EncodeWireInt(this.Energy));
			message.AppendBytes(EncodeWireInt(100));
			message.AppendBytes(EncodeWireInt(this.Nutrition));
			message.AppendBytes(EncodeWireInt(150));
			message.AppendRawText(this.GetLook(), FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
			message.AppendBytes(EncodeWireInt(this.Respect));
			message.AppendBytes(EncodeWireInt((int)this.OwnerId));
			// Whole days since CreatedTime, counted in seconds. For example, a gap of 172800 seconds
			// gives 2.
			message.AppendBytes(EncodeWireInt((int)Math.Floor((FlagsIntroducedNavigator.UnixTime() - this.CreatedTime) / (24 * 60 * 60))));
			string ownerName = FlagsIntroducedNavigator.Game.Sessions.GetUserName(this.OwnerId);
			message.AppendRawText(ownerName, FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
			return message;
		}

		/// <summary>
		/// Returns null whenever RoomId is 0.
		/// </summary>
		public RightHandle GetRoom()
		{
			// The room is looked up again on each call, so AddExperience may fetch it several
			// times.
			if (this.RoomId != 0) return FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
			return null;
		}

		public int GetLevel()
		{
			// Returns one plus the index of the first threshold above Experience. For 250, the
			// test fails at 100 and 200 and passes at 400, so the result is 3. At 240000 or more,
			// no threshold is above Experience and the result is 20.
			for (int index = 0; index < ExperienceLevels.Length; index++)
			{
				if (this.Experience < ExperienceLevels[index])
				{
					return index + 1;
				}
			}

			return ExperienceLevels.Length + 1;
		}

		public string GetLook()
		{
			// Kind, Race and Color are joined by the same separator, with Race and Color kept as
			// plain text, unlike the encoded form in SerializeForInventory.
			return string.Concat(new object[] { this.Kind, ContainerFramework.Msocbvcr, Race, ContainerFramework.Msocbvcr, Color });
		}

	}

}
