using System;
using System.Collections;
using System.Threading.Tasks;
using System.Threading;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.MySqlClient;

namespace MySql.Data.Types
{
    public class Key
    {
        public bool Stopped = false;
        public Hashtable Cache = new Hashtable();
        public Task RefreshTask;

        /// <summary>
        /// The refresh loop starts as soon as the object is built.
        /// </summary>
        public Key()
        {
            RefreshTask = new Task(Refresh);
            RefreshTask.Start();
        }

        public void Refresh()
        {
            while (true)
            {
                // Stopped is checked only once per cycle, so stopping can take up to one full sleep.
                if (Stopped) break;

                try
                {
                    // The new table is filled before it replaces Cache, so anyone reading Cache gets
                    // either the old complete table or the new one.
                    var table = new Hashtable();
                    table.Add(-2, FlagsIntroducedNavigator.Game.Navigator.SerializeRoomList(null, -2).GetBytes());
                    var previous = Cache;
                    Cache = table;
                    // The old table is cleared after the swap. Code still holding a reference to
                    // it will see it empty.
                    previous.Clear();
                }
                catch (System.Exception ex)
                {
                    BarElement.Error(ex.ToString(), InformationMismatchArray.Num);
                }
                // Refresh period is 100000 ms (100 s). An exception still waits the full period
                // before retrying.
                Thread.Sleep(100000);
            }
        }
    }
}
