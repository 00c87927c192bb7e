using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// Achievements over TCP: respect raises the respect achievement (14) of its target.
/// </summary>
public class AchievementTests
{
    [Fact]
    public void RespectRaisesTheAchievementLevelWithItsRewardAndTheListShowsIt()
    {
        Harness.Sql("INSERT INTO achievements (id, type, levels, badge, reward_points, reward_multiplier, dynamic_badge, score) VALUES (14, 'respect', 10, 'ACH_Respect', 10, 2, '1', 5) ON DUPLICATE KEY UPDATE levels = 10, badge = 'ACH_Respect', reward_points = 10, reward_multiplier = 2, dynamic_badge = '1', score = 5");
        using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            NmlistviewType.Load(link);
        uint targetId = Harness.Account(out string name);
        Harness.Sql("UPDATE users SET respect = 5 WHERE id = @p0", targetId);
        Harness.Sql("INSERT INTO user_achievements (user_id, achievement_id, level) VALUES (@p0, 14, 1)", targetId);
        Harness.Sql("INSERT INTO user_badges (user_id, badge, slot) VALUES (@p0, 'ACH_Respect1', 2)", targetId);
        using Client target = Harness.Login(targetId, name + "-ticket");
        using Client giver = Harness.User(out _);
        uint room = Harness.Room(giver);
        Harness.Enter(giver, room);
        Harness.Enter(target, room);

        giver.Send<InternalAttribute>((int)targetId);
        NumberEventHost raised = target.Receive(437);
        Assert.Equal(14, raised.ReadInt());
        Assert.Equal(2, raised.ReadInt());
        Assert.Equal("ACH_Respect2", Client.Text(raised));
        Assert.Equal(20, raised.ReadInt());
        NumberEventHost points = target.Receive(438);
        Assert.Equal(20, points.ReadInt());
        Assert.Equal("2", Harness.Scalar("SELECT level FROM user_achievements WHERE user_id = @p0 AND achievement_id = 14", targetId).ToString());
        Assert.Equal("20 5", string.Join(" ", Harness.Table("SELECT activity_points, achievement_score FROM users WHERE id = @p0", targetId)[0]));
        Assert.Equal("ACH_Respect2 2", string.Join(" ", Harness.Table("SELECT badge, slot FROM user_badges WHERE user_id = @p0", targetId)[0]));
        Assert.Single(Harness.Table("SELECT badge FROM user_badges WHERE user_id = @p0", targetId));

        target.Send<PropRadio>();
        NumberEventHost list = target.Receive(436);
        bool seen = false;
        for (int count = list.ReadInt(); count > 0; count--)
        {
            int id = list.ReadInt(), level = list.ReadInt(), levels = list.ReadInt();
            string badge = Client.Text(list);
            if (id == 14)
                seen = "2 10 ACH_Respect3" == level + " " + levels + " " + badge;
        }
        Assert.True(seen);
    }
}
