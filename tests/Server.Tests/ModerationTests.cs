using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// The moderation tools over TCP: moderators are rank 5 (mod_tool, mod_info), users rank 1.
/// </summary>
public class ModerationTests
{
    [Fact]
    public void AModeratorGetsTheUserAndRoomInfoAUserWithoutTheRightNothing()
    {
        using Client moderator = Harness.User(out _, rank: 5);
        using Client user = Harness.User(out uint userId);
        uint room = Harness.Room(user.Session.User.UserName);
        Harness.Enter(user, room);

        foreach (Client asker in new[] { user, moderator })
        {
            asker.Send<AccessHtml>((int)userId);
            asker.Send<ManagementSoapStrip>(0, (int)room);
        }
        Assert.Null(user.Receive(CompilerData.UserMessage, 500));
        Assert.Null(user.Receive(CompilerData.RoomMessage, 100));
        NumberEventHost info = moderator.Receive(CompilerData.UserMessage);
        Assert.Equal((int)userId, info.ReadInt());
        Assert.Equal(user.Session.User.UserName, Client.Text(info));
        info = moderator.Receive(CompilerData.RoomMessage);
        Assert.Equal((int)room, info.ReadInt());
        Client.Text(info);
        Assert.Equal(user.Session.User.UserName, Client.Text(info));
        Client.Text(info);
        Assert.Equal(1, info.ReadInt());
    }

    [Fact]
    public void ARoomAlertReachesEveryoneInTheRoomAndACautionIsCounted()
    {
        using Client moderator = Harness.User(out _, rank: 5);
        using Client user = Harness.User(out uint userId);
        uint room = Harness.Room("someone");
        Harness.Enter(moderator, room);
        Harness.Enter(user, room);

        moderator.Send<Resource>(0, 3, "Be nice");
        Assert.Equal("Be nice", Client.Text(user.Receive(139)));
        Assert.Equal("Be nice", Client.Text(moderator.Receive(139)));
        Assert.Equal(0, Harness.Scalar("SELECT cautions FROM users WHERE id = @p0", userId));
        moderator.Send<Resource>(0, 0, "Last warning");
        Assert.Equal("Last warning", Client.Text(user.Receive(139)));
        user.Until(() => (int)Harness.Scalar("SELECT cautions FROM users WHERE id = @p0", userId) == 1);
    }

    [Fact]
    public void AModeratorMessagesOrCautionsAUser()
    {
        using Client moderator = Harness.User(out _, rank: 5);
        using Client user = Harness.User(out uint userId);

        moderator.Send<StripHost>((int)userId, "Hello");
        Assert.Equal("Hello", Client.Text(user.Receive(139)));
        moderator.Send<RightCollectionPage>((int)userId, "Stop it");
        Assert.Equal("Stop it", Client.Text(user.Receive(139)));
        user.Until(() => (int)Harness.Scalar("SELECT cautions FROM users WHERE id = @p0", userId) == 1);
    }

    [Fact]
    public void APickedCallForHelpIsMarkedPickedWithItsModeratorAndCannotBePickedAgain()
    {
        using Client moderator = Harness.User(out uint moderatorId, rank: 5);
        using Client other = Harness.User(out _, rank: 5);
        using Client user = Harness.User(out uint userId);
        Harness.Sql("INSERT INTO moderation_tickets (sender_id, message) VALUES (@p0, 'help me')", userId);
        int ticket = System.Convert.ToInt32(Harness.Scalar("SELECT id FROM moderation_tickets WHERE sender_id = @p0", userId));
        HelpTests.Reload();

        moderator.Send<BlockTraceReader>(0, ticket);
        NumberEventHost picked = other.Receive(530);
        Assert.Equal(ticket, picked.ReadInt());
        Assert.Equal(2, picked.ReadInt());
        for (int i = 0; i < 5; i++)
            picked.ReadInt();
        Client.Text(picked);
        picked.ReadInt();
        Client.Text(picked);
        Assert.Equal((int)moderatorId, picked.ReadInt());
        Assert.Equal(moderator.Session.User.UserName, Client.Text(picked));
        Assert.Equal(new object[] { "picked", moderatorId }, Harness.Table("SELECT status, moderator_id FROM moderation_tickets WHERE id = @p0", ticket)[0]);
        Assert.NotNull(moderator.Receive(530));
        other.Send<BlockTraceReader>(0, ticket);
        Assert.Null(other.Receive(530, 500));
        other.Send<FileCacheEntry>(ticket);
        NumberEventHost looked = other.Receive(530);
        Assert.Equal(ticket, looked.ReadInt());
        Assert.Equal(2, looked.ReadInt());
    }
}
