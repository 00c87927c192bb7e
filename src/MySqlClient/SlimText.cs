/*
 * Holds a text, a shout flag and an id, all set by the constructor.
 */
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class SlimText
	{
		public bool IsShout;

		public string Text;

		public uint Id;

		public SlimText(string text, bool shout, uint id)
		{
			this.Id = id;
			this.Text = text;
			this.IsShout = shout;
		}
	}
}
