/*
 * Loads a user's database row by name or by ticket, and optionally the tables tied to that user.
 * Each constructor opens one connection, binds its lookup value as a command parameter, reads the
 * row, and disposes the connection in a finally block. Login later writes the login record using
 * the id column from UserRow.
 */
using System;
using System.Data;

namespace MySql.Data.Types
{
    public class Sink
    {
        /// <summary>
        /// True only when the lookup returned a row; all table fields stay null otherwise.
        /// </summary>
        public bool Found = false;

        public global::System.Data.DataRow UserRow;
        public global::System.Data.DataTable FavouriteRooms;
        public global::System.Data.DataTable IgnoredUsers;
        public global::System.Data.DataTable Rooms;
        public global::System.Data.DataTable Pets;
        public global::System.Data.DataTable Achievements;
        public global::System.Data.DataTable CompletedQuests;
        public global::System.Data.DataTable Subscriptions;
        public global::System.Data.DataTable Badges;
        public global::System.Data.DataTable Effects;
        public global::System.Data.DataTable Friends;
        public global::System.Data.DataTable FriendRequests;
        public global::System.Data.DataTable Tags;

        /// <summary>
        /// Looks a user up by name; with loadAll set, it also fills every related table except
        /// Pets, which stays null.
        /// </summary>
        public Sink(string name, bool loadAll)
        {
            MySql.Data.MySqlClient.Properties.LinkEqual db = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database);

            try
            {
                // Parameters stay on the shared command, so this one and the one added before the
                // Rooms query remain bound for every later query in this block.
                db.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.IndexedBehaviorMember.OverflowData, name));
                UserRow = db.GetRow(ForwardedCellAssembly.Emf);
               
                if ((UserRow != null))
                {
                    Found = true;
                    // Unboxing with this cast needs the column value to be a boxed uint; any other
                    // stored type throws InvalidCastException.
                    uint userId = (uint)UserRow[MySql.Data.MySqlClient.Properties.TerminatorSafe.Upgrade];
                    if ((loadAll))
                    {
                        // Each query is built by joining a fixed prefix, the numeric user id and a
                        // suffix; Badges, Effects and Friends use no suffix.
                        FavouriteRooms = db.GetTable((MySql.Data.MySqlClient.Properties.DataAssemblyState.Sink + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        IgnoredUsers = db.GetTable((DescriptionTrust.PipeUser + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Achievements = db.GetTable((MySql.Data.MySqlClient.Properties.GenerationParameterType.Struct + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        CompletedQuests = db.GetTable((MySql.Data.MySqlClient.DriveAssembly.Addresses + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Subscriptions = db.GetTable((MySql.Data.MySqlClient.Properties.StylesDrag.Iswhite + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Badges = db.GetTable((MySql.Data.MySqlClient.Properties.ErrorsMethod.TimeoutKey + userId));
                        Effects = db.GetTable((StateUser.TypeofGuid + userId));
                        Friends = db.GetTable((ServerWrapper.CannotOut + userId));

                        FriendRequests = db.GetTable((MySql.Data.MySqlClient.Properties.ResolveValidating.StateUsername + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Tags = db.GetTable((MySql.Data.MySqlClient.Properties.StoreView.Toggle + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        db.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SafeObjEvent.KeyPut, (string)UserRow[MySql.Data.MySqlClient.IndexedBehaviorMember.OverflowData]));
                        // This query relies on the parameter added just above, which carries the
                        // value read from the user's row.
                        Rooms = db.GetTable((MySql.Data.MySqlClient.Properties.EnumeratorCmsResource.KeyCxhscroll + MySql.Data.MySqlClient.Properties.CancellationType.Trimming));
                    }
               
                } else  Found = false;
           
            }
           finally
            {
                if (db != null) db.Dispose();
            }
        }

        /// <summary>
        /// Looks a user up by ticket. The address condition is added only when a flag is set, and
        /// with loadAll it also fills Pets.
        /// </summary>
        public Sink(string ticket, string address, bool loadAll)
        {

            MySql.Data.MySqlClient.Properties.LinkEqual db = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database);

            try
            {
               db.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.StringParallel.Number, ticket));

                // Starts with a fixed condition, which is swapped for one carrying the escaped
                // address only when the flag below is true.
                string addressCondition = MySql.Data.MySqlClient.ArgsEnumerator.Builder;
               if ((MySql.Data.MySqlClient.Properties.CancellationType.Invalid))
               {
                   addressCondition = MySql.Data.MySqlClient.Properties.Lang.StartSupported + EscapeSql(address) + BeginMenu.Pinned;
               }

               UserRow = db.GetRow(MySql.Data.MySqlClient.Properties.FilterMetadata.Volume + addressCondition + MySql.Data.MySqlClient.Properties.InfoDecrypt.Owned);

                
                if ((UserRow != null))
                {
                    Found = true;

                    uint userId = (uint)UserRow[MySql.Data.MySqlClient.Properties.TerminatorSafe.Upgrade];
                    if ((loadAll))
                    {
                        FavouriteRooms = db.GetTable((MySql.Data.MySqlClient.Properties.DataAssemblyState.Sink + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        IgnoredUsers = db.GetTable((DescriptionTrust.PipeUser + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Achievements = db.GetTable((MySql.Data.MySqlClient.Properties.GenerationParameterType.Struct + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        CompletedQuests = db.GetTable((MySql.Data.MySqlClient.DriveAssembly.Addresses + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Subscriptions = db.GetTable((MySql.Data.MySqlClient.Properties.StylesDrag.Iswhite + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Badges = db.GetTable((MySql.Data.MySqlClient.Properties.ErrorsMethod.TimeoutKey + userId));
                        Effects = db.GetTable((StateUser.TypeofGuid + userId));
                        Friends = db.GetTable((ServerWrapper.CannotOut + userId));

                        FriendRequests = db.GetTable((MySql.Data.MySqlClient.Properties.ResolveValidating.StateUsername + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Tags = db.GetTable((MySql.Data.MySqlClient.Properties.StoreView.Toggle + (userId + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        db.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SafeObjEvent.KeyPut, (string)UserRow[MySql.Data.MySqlClient.IndexedBehaviorMember.OverflowData]));
                        Rooms = db.GetTable((MySql.Data.MySqlClient.Properties.EnumeratorCmsResource.KeyCxhscroll + MySql.Data.MySqlClient.Properties.CancellationType.Trimming));
                        Pets = db.GetTable((MySql.Data.MySqlClient.Properties.NodeGrid.Atom + (userId + MySql.Data.MySqlClient.Properties.SyncConverter.Shift)));

                    }
                   
                } else Found = false;
            
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        /// <summary>
        /// Records the login of the user that the ticket found: online, the address and the time.
        /// The ticket login calls it once no ban refuses the user.
        /// </summary>
        public void Login(string address)
        {
            // Call only when Found is true, since UserRow is read here without a null check.
            using (MySql.Data.MySqlClient.Properties.LinkEqual db = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database))
            {
                uint userId = (uint)UserRow[MySql.Data.MySqlClient.Properties.TerminatorSafe.Upgrade];
                // Inserts the escaped address, the user id twice and the current Unix time into
                // one statement.
                db.Execute((MySql.Data.MySqlClient.ClosingCache.MethodKey + (EscapeSql(address) + (MySql.Data.MySqlClient.Properties.PolicyVersioning.Token + (userId + (MySql.Data.MySqlClient.Properties.BaseReadType.Transacted + (MySql.Data.MySqlClient.FlagsIntroducedNavigator.UnixTime() + (MySql.Data.MySqlClient.AsyncList.TokenMsg + (userId + Horizontal.Handles)))))))));
            }
        }

        /// <summary>
        /// Escapes backslashes, single quotes and double quotes for embedding in a quoted SQL
        /// string; null is returned unchanged. Backslashes go first so the added escapes are not
        /// doubled; for example, it's becomes it\'s.
        /// </summary>
        private static string EscapeSql(string text)
        {
            if (text == null)
            {
                return text;
            }

            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");
        }
    }


}
