using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// Quests over TCP: quest 5 (social, the first of its series) is done by giving respect.
/// </summary>
public class QuestTests
{
    [Fact]
    public void FinishingAQuestPaysItsRewardAndTheNextQuestFollowsInTheSeries()
    {
        Harness.Sql("INSERT INTO quests (id, category, series_number, data, goal, reward) VALUES (5, 'social', 1, 'social_respect', 1, 7) ON DUPLICATE KEY UPDATE category = 'social', series_number = 1, goal = 1, reward = 7");
        Harness.Sql("INSERT INTO quests (category, series_number, data, goal, reward) VALUES ('social', 2, 'social_friend', 1, 5)");
        uint next = System.Convert.ToUInt32(Harness.Scalar("SELECT MAX(id) FROM quests WHERE category = 'social' AND series_number = 2"));
        using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            FlagsIntroducedNavigator.Game.Quests.Load(link);
        uint giverId = Harness.Account(out string name);
        Harness.Sql("UPDATE users SET quest_id = 5 WHERE id = @p0", giverId);
        using Client giver = Harness.Login(giverId, name + "-ticket");
        using Client target = Harness.User(out uint targetId);
        uint room = Harness.Room(giver);
        Harness.Enter(giver, room);
        Harness.Enter(target, room);

        giver.Send<InternalAttribute>((int)targetId);
        NumberEventHost done = giver.Receive(801);
        Assert.Equal("social", Client.Text(done));
        Assert.Equal(1, done.ReadInt());
        Assert.Equal(7, giver.Receive(438).ReadInt());
        Assert.NotNull(giver.Receive(800));
        Assert.Equal("0 0 7", string.Join(" ", Harness.Table("SELECT quest_id, quest_progress, activity_points FROM users WHERE id = @p0", giverId)[0]));
        Assert.NotNull(Harness.Scalar("SELECT quest_id FROM user_quests WHERE user_id = @p0 AND quest_id = 5", giverId));

        giver.Send<SymPropertiesBox>();
        Assert.NotNull(giver.Receive(800));
        Assert.Equal(next, giver.Session.User.QuestId);
        Assert.Equal(next.ToString(), Harness.Scalar("SELECT quest_id FROM users WHERE id = @p0", giverId).ToString());
        giver.Send<CollectionCapType>();
        NumberEventHost list = giver.Receive(800);
        Assert.Equal(4, list.ReadInt());
        bool active = false;
        for (int i = 0; i < 4 && !active; i++)
        {
            string category = Client.Text(list);
            int completed = list.ReadInt(), total = list.ReadInt();
            list.ReadInt();
            int id = list.ReadInt(), current = list.ReadInt();
            Client.Text(list); Client.Text(list); list.ReadInt(); Client.Text(list); list.ReadInt(); list.ReadInt(); list.ReadInt();
            active = category == "social" && completed == 1 && id == next && current == 1;
        }
        Assert.True(active);
    }

    [Fact]
    public void TheQuestListHoldsAnEntryForEveryCategoryEvenOneWithoutQuests()
    {
        using Client user = Harness.User(out uint id);
        user.Send<CollectionCapType>();
        NumberEventHost list = user.Receive(800);
        Assert.Equal(4, list.ReadInt());
        var categories = new System.Collections.Generic.List<string>();
        for (int i = 0; i < 4; i++)
        {
            categories.Add(Client.Text(list));
            list.ReadInt(); list.ReadInt(); list.ReadInt(); list.ReadInt(); list.ReadInt();
            Client.Text(list); Client.Text(list); list.ReadInt(); Client.Text(list); list.ReadInt(); list.ReadInt(); list.ReadInt();
        }
        Assert.Equal(new[] { "room_builder", "social", "identity", "explore" }, categories);
        Assert.Equal(1, list.ReadInt());
        Assert.Equal(list.Body.Length, list.Position);
    }
}
