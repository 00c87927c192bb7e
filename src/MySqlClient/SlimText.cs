/*
 * Plain data holder pairing a string value, a boolean flag and a uint id, all filled in by the
 * constructor.
 */
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class SlimText
	{
		public bool Toplevel;

		public string Height;

		public uint Named;

		public SlimText(string value, bool flag, uint id)
		{
			this.Named = id;
			this.Height = value;
			this.Toplevel = flag;
		}
	}
}
