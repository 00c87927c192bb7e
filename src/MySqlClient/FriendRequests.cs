namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;

    /// <summary>
    /// Accepts friend requests: a count, then the requesters' ids. Each request the user holds
    /// becomes a friendship, stored as the friend list reads it; the request is deleted and both
    /// users' lists get the new friend (13) when they are online.
    /// </summary>
    public class FriendRequestAccept : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost message)
        {
            PolicyServicesMapping list = session.User.Messenger;
            for (int count = message.ReadInt(); count > 0; count--)
            {
                uint id = (uint) message.ReadInt();
                if (!(list.Requests[id] is ForEnvironment))
                    continue;
                using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
                {
                    link.Command.Parameters.AddWithValue("@user", list.UserId);
                    link.Command.Parameters.AddWithValue("@friend", id);
                    link.Execute("INSERT INTO messenger_friendships (user_one_id, user_two_id) VALUES (@user, @friend)");
                }
                list.DeleteRequest(id);
                list.AddFriend(id);
                ViewMethod requester = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(id);
                if (requester != null && requester.User.Messenger != null)
                    requester.User.Messenger.AddFriend(list.UserId);
            }
        }
    }

    /// <summary>
    /// Declines friend requests: a count, then the requesters' ids; each request is deleted.
    /// </summary>
    public class FriendRequestDecline : IStorageBufferBuffered
    {
        public void Handle(ViewMethod session, NumberEventHost message)
        {
            for (int count = message.ReadInt(); count > 0; count--)
                session.User.Messenger.DeleteRequest((uint) message.ReadInt());
        }
    }
}
