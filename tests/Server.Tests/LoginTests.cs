using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

public class LoginTests
{
    [Fact]
    public void ALoggedInUserGetsItsClubStatusAndItsVolumeIsSaved()
    {
        string name = Harness.Unique("club");
        uint id = Harness.AddUser(name, name + "-ticket");
        Harness.Sql("INSERT INTO user_subscriptions (user_id, subscription, started_at, expires_at) VALUES (@p0, 'club', 0, @p1)", id, (int)FlagsIntroducedNavigator.Category() + 40 * 86400);
        using (var client = Harness.Login(id, name + "-ticket"))
        {
            client.Send<UriDrawPanel>("club");
            var reply = client.Receive(7);
            Assert.Equal("club", Client.Text(reply));
            Assert.Equal(40, reply.Binding());
            client.Send<Disp>(55);
            client.Until(() => System.Convert.ToInt32(Harness.Scalar("SELECT volume FROM users WHERE id = @p0", id)) == 55);
            Assert.Equal("1", Harness.Scalar("SELECT online FROM users WHERE id = @p0", id));
        }
        new Client().Until(() => FlagsIntroducedNavigator.Owner.Varflag.Gdip(id) == null && (string)Harness.Scalar("SELECT online FROM users WHERE id = @p0", id) == "0");
    }

    [Fact]
    public void AWrongTicketGetsNoUserAndNoAnswers()
    {
        using (var client = new Client())
        {
            client.Send<MySql.Data.MySqlClient.Assembly>("no-such-ticket");
            client.Send<UriDrawPanel>("club");
            Assert.Null(client.Receive(7, 1000));
        }
    }

    [Fact]
    public void ABannedUserIsRefused()
    {
        string name = Harness.Unique("banned");
        uint id = Harness.AddUser(name, name + "-ticket");
        Harness.Sql("INSERT INTO bans (ban_type, value, reason, expire) VALUES ('user', @p0, 'no', @p1)", name, FlagsIntroducedNavigator.Category() + 3600);
        FlagsIntroducedNavigator.Owner.List.Navigate(new LinkEqual(FlagsIntroducedNavigator.System));
        using (var client = new Client())
        {
            client.Send<MySql.Data.MySqlClient.Assembly>(name + "-ticket");
            Assert.Equal("no", Client.Text(client.Receive(139)));
            Assert.Null(FlagsIntroducedNavigator.Owner.Varflag.Gdip(id));
        }
    }
}
