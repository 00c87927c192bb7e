using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// The messenger over TCP: users with friendships and requests stored before they log in.
/// </summary>
public class FriendTests
{
    static Client Login(uint id, string name) => Harness.Login(id, name + "-ticket");

    /// <summary>Reads one friend entry as an update (13) writes it: the id, name, motto, online, in a room.</summary>
    static (int id, string name, int online, int room) Update(NumberEventHost message)
    {
        Assert.Equal(0, message.ReadInt());
        int id = message.ReadInt();
        string name = Client.Text(message);
        Client.Text(message);
        return (id, name, message.ReadInt(), message.ReadInt());
    }

    /// <summary>Reads the head of an update (13): no categories, then the count of changed friends.</summary>
    static int Changed(NumberEventHost message)
    {
        Assert.Equal(0, message.ReadInt());
        return message.ReadInt();
    }

    [Fact]
    public void FriendsSeeEachOtherInTheListAndTheRequests()
    {
        uint a = Harness.Account(out string aName), b = Harness.Account(out string bName), c = Harness.Account(out string cName);
        Harness.Sql("INSERT INTO messenger_friendships VALUES (@p0, @p1)", a, b);
        Harness.Sql("INSERT INTO messenger_requests VALUES (@p0, @p1)", c, a);
        using Client ca = Login(a, aName), cb = Login(b, bName);

        ca.Send<InfoField>();
        NumberEventHost list = ca.Receive(12);
        for (int i = 0; i < 5; i++)
            list.ReadInt();
        Assert.Equal(1, list.ReadInt());
        Assert.Equal((int)b, list.ReadInt());
        Assert.Equal(bName, Client.Text(list));
        Assert.Equal(1, list.ReadInt());
        Assert.Equal(1, list.ReadInt());
        NumberEventHost requests = ca.Receive(314);
        Assert.Equal(1, requests.ReadInt());
        Assert.Equal(1, requests.ReadInt());
        Assert.Equal((int)c, requests.ReadInt());
        Assert.Equal(cName, Client.Text(requests));

        cb.Send<InfoField>();
        list = cb.Receive(12);
        for (int i = 0; i < 5; i++)
            list.ReadInt();
        Assert.Equal(1, list.ReadInt());
        Assert.Equal((int)a, list.ReadInt());
        Assert.Equal(0, cb.Receive(314).ReadInt());
    }

    [Fact]
    public void FriendsSeeLoginRoomExitAndLogout()
    {
        uint a = Harness.Account(out string aName), b = Harness.Account(out string bName);
        Harness.Sql("INSERT INTO messenger_friendships VALUES (@p0, @p1)", a, b);
        using Client ca = Login(a, aName);
        Client cb = Login(b, bName);

        NumberEventHost update = ca.Receive(13);
        Assert.Equal(1, Changed(update));
        Assert.Equal(((int)b, bName, 1, 0), Update(update));

        string room = Harness.Unique("room");
        Harness.Sql("INSERT INTO rooms (name, owner) VALUES (@p0, @p1)", room, bName);
        cb.Send<ConverterRef>(System.Convert.ToInt32(Harness.Scalar("SELECT id FROM rooms WHERE name = @p0", room)));
        cb.Send<RequestOffset>();
        Assert.NotNull(cb.Receive(RightHandle.HeightmapMessage));
        cb.Send<TypeDomain>();
        ca.Until(() => cb.Session.User.RoomId == 0 && ((RefreshWrapper)ca.Session.User.Messenger.Friends[b]).HasChanged);
        ca.Send<ErrorCompletedXml>();
        update = ca.Receive(13);
        Assert.Equal(1, Changed(update));
        Assert.Equal((int)b, Update(update).id);
        ca.Send<ErrorCompletedXml>();
        update = ca.Receive(13);
        Assert.Equal(0, Changed(update));

        cb.Dispose();
        update = ca.Receive(13);
        Assert.Equal(1, Changed(update));
        Assert.Equal(((int)b, bName, 0, 0), Update(update));
    }

    [Fact]
    public void APrivateMessageReachesAFriendAndOthersGetTheError()
    {
        uint a = Harness.Account(out string aName), b = Harness.Account(out string bName), c = Harness.Account(out string cName);
        Harness.Sql("INSERT INTO messenger_friendships VALUES (@p0, @p1)", b, a);
        using Client ca = Login(a, aName), cc = Login(c, cName);
        Client cb = Login(b, bName);

        ca.Send<ModeMapped>((int)b, "hello");
        NumberEventHost message = cb.Receive(134);
        Assert.Equal((int)a, message.ReadInt());
        Assert.Equal("hello", Client.Text(message));

        ca.Send<ModeMapped>((int)c, "hello");
        NumberEventHost error = ca.Receive(261);
        Assert.Equal(6, error.ReadInt());
        Assert.Equal((int)c, error.ReadInt());
        Assert.Null(cc.Receive(134, 500));

        ca.Session.User.IsMuted = true;
        ca.Send<ModeMapped>((int)b, "hello");
        Assert.Equal(4, ca.Receive(261).ReadInt());
        Assert.Null(cb.Receive(134, 500));
        ca.Session.User.IsMuted = false;

        cb.Dispose();
        ca.Until(() => FlagsIntroducedNavigator.Game.Sessions.GetByUserId(b) == null);
        ca.Send<ModeMapped>((int)b, "hello");
        Assert.Equal(5, ca.Receive(261).ReadInt());
    }

    [Fact]
    public void AcceptingARequestMakesBothUsersFriendsAndDecliningOneDeletesIt()
    {
        uint a = Harness.Account(out string aName), b = Harness.Account(out string bName), c = Harness.Account(out string cName);
        Harness.Sql("INSERT INTO messenger_requests VALUES (@p0, @p2), (@p1, @p2)", a, c, b);
        using Client ca = Login(a, aName), cb = Login(b, bName);

        cb.Send<FriendRequestAccept>(1, (int)a);
        foreach ((Client client, uint friend, string name) in new[] { (cb, a, aName), (ca, b, bName) })
        {
            NumberEventHost update = client.Receive(13);
            Assert.Equal(1, Changed(update));
            Assert.Equal(((int)friend, name, 1, 0), Update(update));
        }
        cb.Send<FriendRequestDecline>(1, (int)c);
        cb.Until(() => cb.Session.User.Messenger.Requests.Count == 0);
        Assert.Empty(Harness.Table("SELECT sender_id FROM messenger_requests WHERE receiver_id = @p0", b));
        Assert.Single(Harness.Table("SELECT user_one_id FROM messenger_friendships WHERE user_one_id = @p0 AND user_two_id = @p1", b, a));
    }

    [Fact]
    public void RemovingAFriendTakesItFromBothListsAndTheDatabase()
    {
        uint a = Harness.Account(out string aName), b = Harness.Account(out string bName);
        Harness.Sql("INSERT INTO messenger_friendships VALUES (@p0, @p1)", b, a);
        using Client ca = Login(a, aName), cb = Login(b, bName);
        Assert.NotNull(ca.Receive(13));

        ca.Send<StructPermissionNputunion>(1, (int)b);
        foreach ((Client client, uint gone) in new[] { (ca, b), (cb, a) })
        {
            NumberEventHost update = client.Receive(13);
            Assert.Equal(new[] { 0, 1, -1, (int)gone }, new[] { update.ReadInt(), update.ReadInt(), update.ReadInt(), update.ReadInt() });
            Assert.False(client.Session.User.Messenger.Friends.ContainsKey(gone));
        }
        Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM messenger_friendships WHERE @p0 IN (user_one_id, user_two_id)", a));
    }
}
