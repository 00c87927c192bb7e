using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// A bot of the registry in a room: the room places it, its AI answers a line said to the room
/// (talk, which hands it on to OnSay) and serves what its reply says.
/// </summary>
public class BotTests
{
    [Fact]
    public void AUserTalksAndABotAnswersALineItKnowsAndServesItsItemButNotALineItDoesNot()
    {
        using Client user = Harness.User(out uint userId);
        uint room = Harness.Room(user);
        string name = Harness.Unique("bot");
        Harness.Sql("INSERT INTO bots (room_id, name, motto, look, x, y) VALUES (@p0, @p1, 'serving', 'hd-1', 1, 2)", room, name);
        object bot = Harness.Scalar("SELECT id FROM bots WHERE name = @p0", name);
        Harness.Sql("INSERT INTO bot_responses (bot_id, keywords, response, response_type, serve_id) VALUES (@p0, 'coffee;tea', 'Here you are', 'whisper', 7)", bot);
        using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            FlagsIntroducedNavigator.Game.Bots.Load(link);

        Harness.Enter(user, room);
        NumberEventHost units = user.Receive(RightHandle.UsersMessage);
        Assert.Equal(2, units.ReadInt());
        Assert.Equal(System.Convert.ToInt32(bot), units.ReadInt());
        Assert.Equal(name, Client.Text(units));
        Assert.Equal("serving hd-1", Client.Text(units) + " " + Client.Text(units));
        int index = units.ReadInt();
        Assert.Equal((1, 2), (units.ReadInt(), units.ReadInt()));
        RightHandle loaded = FlagsIntroducedNavigator.Game.Rooms.GetRoom(room);
        DataSafe speaker = loaded.GetUnitByUserId(userId), waiter = loaded.GetUnit(index);

        user.Send<RoomTalk>("what a day");
        NumberEventHost said = user.Receive(24);
        Assert.Equal(speaker.Id, said.ReadInt());
        Assert.Equal("what a day", Client.Text(said));
        Assert.Null(user.Receive(25, 500));
        user.Send<RoomTalk>("A TEA please");
        NumberEventHost whisper = user.Receive(25);
        Assert.Equal(waiter.Id, whisper.ReadInt());
        Assert.Equal("Here you are", Client.Text(whisper));
        NumberEventHost served = user.Receive(482);
        Assert.Equal(speaker.Id, served.ReadInt());
        Assert.Equal(7, served.ReadInt());
    }
}
