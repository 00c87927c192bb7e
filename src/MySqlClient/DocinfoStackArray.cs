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
		public int[] BoundaryForm = new int[] {100, 200, 400, 600, 1000, 1300, 1800, 2400, 3200, 4300, 7200, 8500, 10100, 13300, 17500, 23000, 51900, 120000, 240000};
		public int Signalled;
		public int Boundary;
		public int Font;
		public uint Type;
		public uint TypeDefault;
		public int Critical;
		public uint Headers;
		public int Rva;
		public int Oid;
		public double File;
		public double Column;
		public uint Num;
		public string Point;
		public string Locale;
		public string Subdev;
		public bool Per;
		public TypeFamiliesHandler Char;
		public int None;

		public DocinfoStackArray(uint span, uint nameUrl, uint value, string remaining, uint comparer, string moniker, string hdc,
			int blob, int msg, int cell, int typeSpecified, double @enum, int stack, int uri, double valueInitialized)
		{
			this.Type = span;
			this.TypeDefault = nameUrl;
			this.Headers = value;
			this.Point = remaining;
			this.Num = comparer;
			this.Locale = moniker;
			this.Subdev = hdc;
			this.Signalled = blob;
			this.Boundary = msg;
			this.Font = cell;
			this.Oid = typeSpecified;
			this.File = @enum;
			this.Critical = stack;
			this.Rva = uri;
			this.Column = valueInitialized;
			this.Per = false;
			this.Char = TypeFamiliesHandler.Frerr;
		}

		/// <summary>
		/// Packs an int into 1 to 6 bytes, each offset by 64. The first byte holds the low 2 bits,
		/// the byte count (bits 3 to 5) and the sign (bit 2). Each later byte holds 6 more bits.
		/// For example, 5 gives {81, 65}, and -5 gives {85, 65}.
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

			// The length and sign can only be merged once the loop has counted the bytes.
			buffer[0] = (byte)(buffer[0] | length << 3 | sign);
			byte[] result = new byte[length];
			Array.Copy(buffer, result, length);
			return result;
		}

		/// <summary>
		/// Energy is spent before the experience is added, so a level-up resets energy to 100 after
		/// the drain, not before it.
		/// </summary>
		public void Request(int assembly, int ranges)
		{
			this.Get(ranges);
			// The level is read before the experience is added, so the test is against the
			// threshold of the level being left, and the level reached is the next one. The top
			// level has no threshold and is never left.
			if (this.TypeGet() != null && this.Well() <= this.BoundaryForm.Length && this.Signalled + assembly >= this.BoundaryForm[this.Well() - 1])
			{
				this.Boundary = 100;
				EnumSmtp Queue = new EnumSmtp(24);
				Queue.Remove(EncodeWireInt(this.None));
				string ranges2 = string.Concat(ContextAssemblyActivator.UrlMask, this.Well() + 1, ComEnumerator.ValueColumn);
				Queue.Invoke(ranges2, FlagsIntroducedNavigator.Encoding);
				Queue.Block.Add(2);
				Queue.Remove(EncodeWireInt(0));
				this.TypeGet().Disconnect(Queue, null);
			}

			this.Signalled = this.Signalled + assembly;
			// Experience messages are sent only below 51900 points. Level-up messages are not
			// limited this way.
			if (this.Signalled < 51900)
			{
				if (this.Char != TypeFamiliesHandler.Metadata) this.Char = TypeFamiliesHandler.Lpfn;
				// No message is built when Headers is 0, because TypeGet then returns null.
				if (this.TypeGet() != null)
				{
					EnumSmtp Queue_2 = new EnumSmtp(609);
					Queue_2.Remove(EncodeWireInt((int)this.Type));
					Queue_2.Remove(EncodeWireInt(this.None));
					Queue_2.Remove(EncodeWireInt(assembly));
					this.TypeGet().Disconnect(Queue_2, null);
				}
			}
		}

		/// <summary>
		/// The result is clamped to 0..100, so a negative amount restores energy up to the cap.
		/// </summary>
		public void Get(int inset)
		{
			this.Boundary = this.Boundary - inset;
			if (this.Boundary > 100)
			{
				this.Boundary = 100;
			}
			else if (this.Boundary < 0)
			{
				this.Boundary = 0;
			}

			if (this.Char != TypeFamiliesHandler.Metadata) this.Char = TypeFamiliesHandler.Lpfn;
		}

		public void GetPadding(EnumSmtp editor)
		{
			editor.Remove(EncodeWireInt((int)this.Type));
			editor.Invoke(this.Point, FlagsIntroducedNavigator.Encoding);
			editor.Block.Add(2);
			string range = NameAdapterEntry.Encode((int)this.Num) + NameAdapterEntry.Encode(System.Convert.ToInt32(this.Locale)) + this.Subdev;
			editor.Invoke(range, FlagsIntroducedNavigator.Encoding);
			editor.Block.Add(2);
		}

		public EnumSmtp Known()
		{
			EnumSmtp Require = new EnumSmtp(0x259);
			Require.Remove(EncodeWireInt((int)this.Type));
			Require.Invoke(this.Point, FlagsIntroducedNavigator.Encoding);
			Require.Block.Add(2);
			Require.Remove(EncodeWireInt(this.Well()));
			Require.Remove(EncodeWireInt(20));
			Require.Remove(EncodeWireInt(this.Signalled));
			// At the top level the goal shown is the last threshold, the one reached.
			Require.Remove(EncodeWireInt(this.BoundaryForm[Math.Min(this.Well(), this.BoundaryForm.Length) - 1]));
			Require.Remove(EncodeWireInt(this.Boundary));
			Require.Remove(EncodeWireInt(100));
			Require.Remove(EncodeWireInt(this.Font));
			Require.Remove(EncodeWireInt(150));
			Require.Invoke(this.Count(), FlagsIntroducedNavigator.Encoding);
			Require.Block.Add(2);
			Require.Remove(EncodeWireInt(this.Oid));
			Require.Remove(EncodeWireInt((int)this.TypeDefault));
			// Whole days since File, counted in seconds. For example, a gap of 172800 seconds
			// gives 2.
			Require.Remove(EncodeWireInt((int)Math.Floor((FlagsIntroducedNavigator.UnixTime() - this.File) / (24 * 60 * 60))));
			string str = FlagsIntroducedNavigator.Game.Varflag.Code(this.TypeDefault);
			Require.Invoke(str, FlagsIntroducedNavigator.Encoding);
			Require.Block.Add(2);
			return Require;
		}

		/// <summary>
		/// Returns null whenever Headers is 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public RightHandle TypeGet()
		{
			if (this.Headers != 0) return FlagsIntroducedNavigator.Game.Set.GetRoom(this.Headers);
			return null;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int Well()
		{
			for (int index = 0; index < BoundaryForm.Length; index++)
			{
				if (this.Signalled < BoundaryForm[index])
				{
					return index + 1;
				}
			}

			return BoundaryForm.Length + 1;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string Count()
		{
			return string.Concat(new object[] { this.Num, ContainerFramework.Msocbvcr, Locale, ContainerFramework.Msocbvcr, Subdev });
		}

	}

}
