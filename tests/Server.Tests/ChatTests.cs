using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;
using static Harness;

/// <summary>
/// Chat in a room over TCP: shout (26), whisper (25), flood control (27) and ignoring a user.
/// </summary>
public class ChatTests
{
    internal static int Unit(uint room, uint user) => FlagsIntroducedNavigator.Game.Rooms.GetRoom(room).GetUnitByUserId(user).Id;

    static void Heard(Client listener, int unit, string text, int header = 26)
    {
        NumberEventHost chat = listener.Receive(header);
        Assert.Equal(unit, chat.ReadInt());
        Assert.Equal(text, Client.Text(chat));
    }

    [Fact]
    public void AShoutReachesEveryoneInTheRoomAndIsLogged()
    {
        using Client speaker = Harness.User(out uint speakerId);
        uint room = Room(speaker);
        Harness.Enter(speaker, room);
        using Client listener = Harness.Enter(Harness.User(out _), room);

        speaker.Send<ExceptionEvent>("hello there :)");
        Heard(speaker, Unit(room, speakerId), "hello there :)");
        NumberEventHost chat = listener.Receive(26);
        chat.ReadInt();
        Client.Text(chat);
        Assert.Equal(1, chat.ReadInt());
        speaker.Until(() => (string)Harness.Scalar("SELECT message FROM chatlogs WHERE user_id = @p0", speakerId) == "hello there :)");
    }

    [Fact]
    public void AWhisperReachesOnlyItsTarget()
    {
        using Client speaker = Harness.User(out uint speakerId);
        uint room = Room(speaker);
        Harness.Enter(speaker, room);
        using Client target = Harness.Enter(Harness.User(out _), room);
        using Client other = Harness.Enter(Harness.User(out _), room);

        speaker.Send<SourceBrowser>(target.Session.User.UserName + " psst");
        Heard(speaker, Unit(room, speakerId), "psst", 25);
        Heard(target, Unit(room, speakerId), "psst", 25);
        Assert.Null(other.Receive(25, 500));
        speaker.Until(() => (string)Harness.Scalar("SELECT message FROM chatlogs WHERE user_id = @p0", speakerId) == "<Whisper to " + target.Session.User.UserName + ">: psst");
    }

    [Fact]
    public void AfterSixMessagesInARunTheNextGetsTheFloodAnswerAndIsNotBroadcast()
    {
        using Client speaker = Harness.User(out uint speakerId);
        uint room = Room(speaker);
        Harness.Enter(speaker, room);
        using Client listener = Harness.Enter(Harness.User(out _), room);

        for (int i = 1; i <= 7; i++)
            speaker.Send<ExceptionEvent>("line " + i);
        for (int i = 1; i <= 6; i++)
            Heard(listener, Unit(room, speakerId), "line " + i);
        Assert.Equal(30, speaker.Receive(27).ReadInt());
        Assert.Null(listener.Receive(26, 500));

        // A line over a minute after the last is no flood, shouted or whispered.
        DataSafe unit = Loaded(room).GetUnitByUserId(speakerId);
        unit.LastChat = System.DateTime.Now.AddSeconds(-62);
        speaker.Send<ExceptionEvent>("a minute later");
        Heard(listener, Unit(room, speakerId), "a minute later");
        unit.FloodCount = 6;
        unit.LastChat = System.DateTime.Now.AddSeconds(-62);
        speaker.Send<SourceBrowser>(listener.Session.User.UserName + " psst");
        Heard(listener, Unit(room, speakerId), "psst", 25);
    }

    [Fact]
    public void TheLinksOfAShoutFollowItsText()
    {
        using Client speaker = Harness.User(out uint speakerId);
        uint room = Room(speaker);
        Harness.Enter(speaker, room);
        using Client listener = Harness.Enter(Harness.User(out _), room);

        speaker.Send<ExceptionEvent>("see http://example.org now");
        NumberEventHost chat = listener.Receive(26);
        chat.ReadInt();
        Client.Text(chat);
        chat.ReadInt();
        Assert.Equal(1, chat.ReadInt());
        Assert.Equal("example.org", Client.Text(chat));
        Assert.Equal("http://example.org", Client.Text(chat));

        speaker.Send<ExceptionEvent>("nohttp://link");
        chat = listener.Receive(26);
        chat.ReadInt();
        Client.Text(chat);
        chat.ReadInt();
        chat.ReadInt();
        Assert.Equal(chat.Body.Length, chat.Position);
    }

    [Fact]
    public void AnIgnoredUsersShoutDoesNotReachTheIgnorer()
    {
        using Client speaker = Harness.User(out uint speakerId);
        uint room = Room(speaker);
        Harness.Enter(speaker, room);
        using Client ignorer = Harness.Enter(Harness.User(out uint ignorerId), room);
        using Client other = Harness.Enter(Harness.User(out _), room);

        ignorer.Send<Entry>(0, speaker.Session.User.UserName);
        Assert.Equal(1, ignorer.Receive(419).ReadInt());
        Assert.Equal(speakerId, Harness.Scalar("SELECT ignored_id FROM user_ignores WHERE user_id = @p0", ignorerId));

        speaker.Send<ExceptionEvent>("can you hear me");
        Heard(other, Unit(room, speakerId), "can you hear me");
        Assert.Null(ignorer.Receive(26, 500));
    }
}
