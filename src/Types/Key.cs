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
        public bool Color = false;
        public Hashtable a = new Hashtable();
        public Task Net;

        /// <summary>
        /// The refresh loop starts as soon as the object is built.
        /// </summary>
        public Key()
        {
            Net = new Task(Rows);
            Net.Start();
        }

        public void Rows()
        {
            while (true)
            {
                // Color is checked only once per cycle, so stopping can take up to one full sleep.
                if (Color) break;

                try
                {
                    // The new table is filled before it replaces Cache, so anyone reading Cache gets
                    // either the old complete table or the new one.
                    var Atlas = new Hashtable();
                    Atlas.Add(-2, FlagsIntroducedNavigator.Game.Navigator.SerializeRoomList(null, -2).GetBytes());
                    var Draw = a;
                    a = Atlas;
                    // The old table is cleared after the swap. Code still holding a reference to
                    // it will see it empty.
                    Draw.Clear();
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
