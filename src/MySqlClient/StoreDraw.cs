using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class StoreDraw 
	{
		/// <summary>
		/// Compares value with index first, then file with hdc, giving 0 to 7. With equal first
		/// values only a lower file gives 4; equal or higher gives 0.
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
			// Reached only when value is above index.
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
