namespace MySql.Data.Types
{
    using MySql.Data.MySqlClient;
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System.Collections;
    using System.Collections.Generic;

    public partial class PolicyServicesMapping
    {
        /// <summary>
        /// The friend-list update (13, as RemoveFriend writes it): no categories, then the friends marked
        /// as changed (HasChanged), each as an update (0) and the friend's entry; the marks are cleared.
        /// </summary>
        public EnumSmtp SerializeUpdate()
        {
            List<RefreshWrapper> changed = new List<RefreshWrapper>();
            foreach (RefreshWrapper friend in (Friends.Clone() as Hashtable).Values)
            {
                if (friend.HasChanged)
                {
                    changed.Add(friend);
                }
            }
            EnumSmtp update = new EnumSmtp(13u);
            update.AppendInt(0);
            update.AppendInt(changed.Count);
            foreach (RefreshWrapper friend in changed)
            {
                update.AppendInt(0);
                friend.Serialize(update, true);
                friend.HasChanged = false;
            }
            return update;
        }
    }
}
