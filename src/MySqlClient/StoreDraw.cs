using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.MySqlClient
{
	public class StoreDraw 
	{
		/// <summary>
		/// The rotation, 0 to 7, that faces from (x, y) to (targetX, targetY): x is compared with
		/// targetX first, then y with targetY. With equal x only a lower y gives 4; else 0.
		/// </summary>
		public static int GetRotation(int x, int y, int targetX, int targetY)
		{
			if (x <  targetX) 
			{
				if (y <  targetY) return 3;
				if (y == targetY) return 2;
				return 1;
			}
			if (x == targetX) 
			{
				if (y <  targetY) return 4;
				return 0;
			}
			// Reached only when x is above targetX.
			if (y <  targetY) return 5;
			if (y == targetY) return 6;
			return 7;
		}
	}

	public abstract class ArrayInternalElement
	{
		public abstract void OnPlace(ViewMethod session, CertDefinitionCached item);
		public abstract void OnRemove(ViewMethod session, CertDefinitionCached item);
		public abstract void OnUse(ViewMethod session, CertDefinitionCached item, int request, bool hasRights);

		public ArrayInternalElement()
		{
		}
	}
}
