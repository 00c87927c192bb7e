using System.Collections.Generic;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient.Properties
{
    public partial class ExcludeOperationDirectory
    {
        /// <summary>
        /// Returns a new list of every entry whose Pressed equals roomId. It is empty, never null,
        /// when nothing matches.
        /// </summary>
        public List<ModuleSafe> Can(uint context)
        {
            List<ModuleSafe> result = new List<ModuleSafe>();
            // Every reader locks Insideout itself, so writers must take the same lock.
            lock (Insideout)
            {
                foreach (ModuleSafe item in Insideout)
                {
                    if (item.Pressed == context)
                    {
                        result.Add(item);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first entry whose Closed equals botId, or null if none does.
        /// </summary>
        public ModuleSafe Dispose(uint change)
        {
            lock (Insideout)
            {
                ModuleSafe found;
                foreach (ModuleSafe item in Insideout)
                {
                    if ((found = item).Closed == change)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        public List<ModuleSafe> Insideout = new List<ModuleSafe>();
    }
}
