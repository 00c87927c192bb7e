using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

public class LoginTests
{
    [Fact]
    public void ALoggedInUserGetsItsClubStatusChangesItsMottoAndItsVolumeIsSaved()
    {
        uint id = Harness.Account(out string name);
        Harness.Sql("INSERT INTO user_subscriptions (user_id, subscription, started_at, expires_at) VALUES (@p0, 'club', 0, @p1)", id, (int)FlagsIntroducedNavigator.UnixTime() + 40 * 86400);
        using (var client = Harness.Login(id, name + "-ticket"))
        {
            client.Send<UriDrawPanel>("club");
            var reply = client.Receive(7);
            Assert.Equal("club", Client.Text(reply));
            Assert.Equal(40, reply.ReadInt());
            client.Send<MySql.Data.MySqlClient.Properties.Attribute>("a new motto");
            var motto = client.Receive(484);
            Assert.Equal(-1, motto.ReadInt());
            Assert.Equal("a new motto", Client.Text(motto));
            Assert.Equal("a new motto", Harness.Scalar("SELECT motto FROM users WHERE id = @p0", id));
            client.Send<Disp>(55);
            client.Until(() => System.Convert.ToInt32(Harness.Scalar("SELECT volume FROM users WHERE id = @p0", id)) == 55);
            Assert.Equal("1", Harness.Scalar("SELECT online FROM users WHERE id = @p0", id));
        }
        new Client().Until(() => FlagsIntroducedNavigator.Game.Sessions.GetByUserId(id) == null && (string)Harness.Scalar("SELECT online FROM users WHERE id = @p0", id) == "0");
    }

    [Fact]
    public void AClubMemberSeesItsIdentityItsWardrobeAndChangesItsLookToAValidOneOnly()
    {
        uint id = Harness.Account(out string name);
        Harness.Sql("INSERT INTO user_subscriptions (user_id, subscription, expires_at) VALUES (@p0, 'club', @p1)", id, (int)FlagsIntroducedNavigator.UnixTime() + 86400);
        Harness.Sql("INSERT INTO wardrobe (user_id, slot_id, look, gender) VALUES (@p0, 2, 'hd-190-1', 'F')", id);
        using (var client = Harness.Login(id, name + "-ticket"))
        {
            client.Send<Sizing>();
            var identity = client.Receive(950);
            Assert.Equal(new[] { 1, 1, 2 }, new[] { identity.ReadInt(), identity.ReadInt(), identity.ReadInt() });
            Assert.Equal(new[] { id.ToString(), name, "m" }, new[] { Client.Text(identity), Client.Text(identity), Client.Text(identity) });
            client.Send<ChainString>();
            var wardrobe = client.Receive(267);
            Assert.Equal(new[] { 1, 1, 2 }, new[] { wardrobe.ReadInt(), wardrobe.ReadInt(), wardrobe.ReadInt() });
            Assert.Equal("hd-190-1", Client.Text(wardrobe));
            client.Send<ErrorInternalHandler>("f", "hd-180-1.ch-210-66");
            Assert.Equal("hd-180-1.ch-210-66", Client.Text(AfterUnit(client.Receive(266))));
            client.Send<ErrorInternalHandler>("x", "not a look");
            Assert.Null(client.Receive(266, 500));
            Assert.Equal(new object[] { "hd-180-1.ch-210-66", "F" }, Harness.Table("SELECT look, gender FROM users WHERE id = @p0", id)[0]);
        }
    }

    static MySql.Data.MySqlClient.Properties.NumberEventHost AfterUnit(MySql.Data.MySqlClient.Properties.NumberEventHost message)
    {
        Assert.Equal(-1, message.ReadInt());
        return message;
    }

    [Fact]
    public void AWrongTicketGetsNoUserAndNoAnswers()
    {
        using (var client = new Client())
        {
            client.Send<MySql.Data.MySqlClient.Assembly>("no-such-ticket");
            client.Send<UriDrawPanel>("club");
            client.Send<MySql.Data.MySqlClient.Properties.Attribute>("a new motto");
            Assert.Null(client.Receive(7, 1000));
            Assert.Null(client.Receive(484, 500));
        }
    }

    [Fact]
    public void ABannedUserIsRefusedAndItsRowsStayAsTheyWere()
    {
        uint id = Harness.Account(out string name);
        Harness.Sql("UPDATE users u JOIN user_info i ON i.user_id = u.id SET u.last_ip = 'before', i.login_time = 5 WHERE u.id = @p0", id);
        Harness.Sql("INSERT INTO bans (ban_type, value, reason, expire) VALUES ('user', @p0, 'no', @p1)", name, FlagsIntroducedNavigator.UnixTime() + 3600);
        FlagsIntroducedNavigator.Game.Bans.Load(new LinkEqual(FlagsIntroducedNavigator.Database));
        using (var client = new Client())
        {
            client.Send<MySql.Data.MySqlClient.Assembly>(name + "-ticket");
            Assert.Equal("no", Client.Text(client.Receive(139)));
            Assert.Null(FlagsIntroducedNavigator.Game.Sessions.GetByUserId(id));
        }
        Assert.Equal(new object[] { "0", "before", 5.0 }, Harness.Table("SELECT online, last_ip, login_time FROM users JOIN user_info ON user_id = id WHERE id = @p0", id)[0]);
    }

    [Fact]
    public void ASecondLoginClosesTheFirstSessionAndKeepsTheUserOnlineWithItsOwnRecords()
    {
        uint id = Harness.Account(out string name);
        using (var first = Harness.Login(id, name + "-ticket"))
        using (var second = new Client())
        {
            Harness.Sql("UPDATE users SET credits = 200 WHERE id = @p0", id);
            second.Send<MySql.Data.MySqlClient.Assembly>(name + "-ticket");
            second.Send<UriDrawPanel>("club");
            Assert.NotNull(second.Receive(7));
            Assert.NotSame(first.Session, FlagsIntroducedNavigator.Game.Sessions.GetByUserId(id));
            Assert.Equal(new object[] { "1", 200 }, Harness.Table("SELECT online, credits FROM users WHERE id = @p0", id)[0]);
        }
    }

    [Fact]
    public void AUserWithoutClubGetsAWardrobeReplyCarryingOnlyFalse()
    {
        using (var client = Harness.User(out uint id))
        {
            client.Send<ChainString>();
            Assert.Equal(new byte[] { 72 }, client.Receive(267).Body);
        }
    }
}
