using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class StoreDraw 
	{
		/// <summary>
		/// The rotation, 0 to 7, that faces from (x, y) to (targetX, targetY): x is compared with
		/// targetX first, then y with targetY. With equal x only a lower y gives 4; else 0.
		/// </summary>
		public static int Find(int value, int @file, int index, int hdc)
		{
			if (value <  index) 
			{
				if (@file <  hdc) return 3;
				if (@file == hdc) return 2;
				return 1;
			}
			if (value == index) 
			{
				if (@file <  hdc) return 4;
				return 0;
			}
			// Reached only when x is above targetX.
			if (@file <  hdc) return 5;
			if (@file == hdc) return 6;
			return 7;
		}
	}

	public abstract class ArrayInternalElement
	{
		public abstract void Compare(ViewMethod bounds, CertDefinitionCached callback);
		public abstract void Base(ViewMethod prefix, CertDefinitionCached binder);
		public abstract void Cmd(ViewMethod obj, CertDefinitionCached context, int cls, bool stream);

		public ArrayInternalElement()
		{
		}
	}
}
