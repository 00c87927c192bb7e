using System.Collections.Generic;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
    public partial class ExcludeOperationDirectory
    {
        /// <summary>
        /// Returns a new list of every entry whose RoomId equals roomId. It is empty, never null,
        /// when nothing matches.
        /// </summary>
        public List<ModuleSafe> GetBotsInRoom(uint roomId)
        {
            List<ModuleSafe> result = new List<ModuleSafe>();
            // Every reader locks Bots itself, so writers must take the same lock.
            lock (Bots)
            {
                foreach (ModuleSafe bot in Bots)
                {
                    if (bot.RoomId == roomId)
                    {
                        result.Add(bot);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first entry whose Id equals botId, or null if none does.
        /// </summary>
        public ModuleSafe GetBot(uint botId)
        {
            lock (Bots)
            {
                ModuleSafe found;
                foreach (ModuleSafe bot in Bots)
                {
                    if ((found = bot).Id == botId)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        public List<ModuleSafe> Bots = new List<ModuleSafe>();
    }
}
