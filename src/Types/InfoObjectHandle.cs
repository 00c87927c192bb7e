/*
 * Turns item use into a counter stored as text in ExtraData: request 0 toggles between 0 and -1, 1
 * counts down to a floor of 0, and 2 counts up, wrapping from 99 back to 0.
 */
using System;

namespace MySql.Data.Types
{
	public class InfoObjectHandle : MySql.Data.MySqlClient.ArrayInternalElement
	{
		public override void OnPlace(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.CertDefinitionCached item)
		{
		}

		public override void OnRemove(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.CertDefinitionCached item)
		{
		}

		public override void OnUse(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.CertDefinitionCached item, int request, bool hasRights)
		{
			if (hasRights)
			{
				int state = 0;
				try
				{
					// Unparseable ExtraData leaves state at 0.
					state = int.Parse(item.ExtraData);
				}
				catch (Exception)
				{
				}
				switch (request)
				{
				case 0:
					state = (state <= -1) ? 0 : -1;
					break;
				case 1:
					// From -1, the toggled state, this gives -2 and so is raised to 0.
					if (--state < 0)
					{
						state = 0;
					}
					break;
				case 2:
					if (++state >= 100)
					{
						state = 0;
					}
					break;
				}
				// Any other request value leaves the state as it is, but it is still written back.
				item.ExtraData = state.ToString();
				item.UpdateState(true, true);
			}
		}
	}
}
