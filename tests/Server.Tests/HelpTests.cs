using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// The help categories and topics loaded at start, and cancelling a call for help, over TCP.
/// </summary>
public class HelpTests
{
    /// <summary>Loads the help and the calls for help again, as the start does.</summary>
    internal static void Reload()
    {
        using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
        {
            FlagsIntroducedNavigator.Game.Help.Load(link);
            FlagsIntroducedNavigator.Game.Moderation.Load(link);
        }
    }

    [Fact]
    public void TheCategoriesListTheLoadedTopicsAndATopicIsRead()
    {
        string caption = Harness.Unique("Safety");
        Harness.Sql("INSERT INTO help_categories (caption) VALUES (@p0)", caption);
        object category = Harness.Scalar("SELECT id FROM help_categories WHERE caption = @p0", caption);
        Harness.Sql("INSERT INTO help_topics (category_id, title, body) VALUES (@p0, 'Passwords', 'Never tell it.'), (@p0, 'Scams', 'Be careful.')", category);
        int topic = System.Convert.ToInt32(Harness.Scalar("SELECT id FROM help_topics WHERE category_id = @p0 AND title = 'Passwords'", category));
        Reload();
        using Client user = Harness.User(out _);

        user.Send<ObjectCategoryVerb>();
        NumberEventHost list = user.Receive(519);
        int topics = -1;
        for (int count = list.ReadInt(); count > 0; count--)
        {
            list.ReadInt();
            string text = Client.Text(list);
            int n = list.ReadInt();
            if (text == caption)
                topics = n;
        }
        Assert.Equal(2, topics);
        user.Send<ElementIdentity>(topic);
        NumberEventHost read = user.Receive(520);
        Assert.Equal(topic, read.ReadInt());
        Assert.Equal("Never tell it.", Client.Text(read));
    }

    [Fact]
    public void AUserCancelsTheirOpenCallForHelpOnce()
    {
        using Client user = Harness.User(out uint id);
        Harness.Sql("INSERT INTO moderation_tickets (sender_id, message) VALUES (@p0, 'help')", id);
        Reload();

        user.Send<CngOperator>();
        Assert.NotNull(user.Receive(320));
        Assert.Equal("closed", Harness.Scalar("SELECT status FROM moderation_tickets WHERE sender_id = @p0", id));
        user.Send<CngOperator>();
        Assert.Null(user.Receive(320, 500));
    }
}
