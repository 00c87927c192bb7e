using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CatalogueTests
{
    /// <summary>Adds a page (parent -1 = top level); returns its id.</summary>
    static int Page(int parent, int rank, string layout = "default_3x3")
    {
        string caption = Harness.Unique("page");
        Harness.Sql("INSERT INTO catalog_pages (parent_id, caption, min_rank, layout, page_text1, page_text2, page_text_details, page_text_teaser) VALUES (@p0, @p1, @p2, @p3, '', '', '', '')", parent, caption, rank, layout);
        return System.Convert.ToInt32(Harness.Scalar("SELECT id FROM catalog_pages WHERE caption = @p0", caption));
    }

    /// <summary>Adds a furniture definition and an offer of it on page; returns the offer id.</summary>
    static uint Offer(int page, int credits, int amount = 1, string name = null, string giftable = "1")
    {
        string item = Harness.Unique("furni");
        Harness.Sql("INSERT INTO furniture (item_name, public_name, allow_gift) VALUES (@p0, @p0, @p1)", item, giftable);
        uint furniture = System.Convert.ToUInt32(Harness.Scalar("SELECT id FROM furniture WHERE item_name = @p0", item));
        Harness.Sql("INSERT INTO catalog_items (page_id, furniture_id, name, cost_credits, amount) VALUES (@p0, @p1, @p2, @p3, @p4)", page, furniture, name ?? item, credits, amount);
        return System.Convert.ToUInt32(Harness.Scalar("SELECT MAX(id) FROM catalog_items"));
    }

    /// <summary>Loads the definitions and the catalogue again, as the start does.</summary>
    static void Reload()
    {
        Harness.Definitions();
        using (var link = new LinkEqual(FlagsIntroducedNavigator.Database))
            FlagsIntroducedNavigator.Game.Catalogue.Load(link);
        FlagsIntroducedNavigator.Game.Catalogue.CacheMessages();
    }

    /// <summary>Skips a text field: the definition's type may be byte 0 until definitions carry it.</summary>
    static void Field(NumberEventHost message)
    {
        while (message.ReadBytes(1).Single() != 2) { }
    }

    static long Items(uint user) => System.Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM items WHERE user_id = @p0 AND room_id = 0", user));

    /// <summary>Reads one index entry and the children its count announces; returns every id read.</summary>
    static IEnumerable<int> Entry(NumberEventHost index, bool child)
    {
        index.ReadInt();
        index.ReadInt();
        int id = index.ReadInt();
        Client.Text(index);
        int children = index.ReadInt();
        index.ReadInt();
        var ids = new List<int> { id };
        if (!child)
            for (int i = 0; i < children; i++)
                ids.AddRange(Entry(index, true));
        return ids;
    }

    [Fact]
    public void TheIndexOfALowRankListsOnlyItsPagesAndItsCountsMatch()
    {
        int low = Page(-1, 1), high = Page(-1, 5), lowChild = Page(low, 1), highChild = Page(low, 5);
        Reload();
        using (var client = Harness.User(out uint id, 100, 1))
        {
            client.Send<QuickButton>();
            var index = client.Receive(126);
            Assert.Equal(1, index.ReadInt());
            index.ReadInt();
            index.ReadInt();
            Assert.Equal(-1, index.ReadInt());
            Client.Text(index);
            int count = index.ReadInt();
            index.ReadInt();
            var ids = new List<int>();
            for (int i = 0; i < count; i++)
                ids.AddRange(Entry(index, false));
            Assert.Equal(index.Body.Length, index.Position);
            Assert.Contains(low, ids);
            Assert.Contains(lowChild, ids);
            Assert.DoesNotContain(high, ids);
            Assert.DoesNotContain(highChild, ids);
        }
    }

    [Fact]
    public void APageListsItsOffersAndAPageAboveTheRankIsNotSent()
    {
        int page = Page(-1, 1), hidden = Page(-1, 5);
        uint first = Offer(page, 25, 2), second = Offer(page, 40);
        Reload();
        using (var client = Harness.User(out uint id, 100, 1))
        {
            client.Send<EventMembershipRow>(hidden);
            client.Send<EventMembershipRow>(page);
            var reply = client.Receive(127);
            Assert.Equal(page, reply.ReadInt());
            Assert.Equal("default_3x3", Client.Text(reply));
            reply.ReadInt();
            Client.Text(reply); Client.Text(reply); Client.Text(reply);
            reply.ReadInt();
            Client.Text(reply); Client.Text(reply); Client.Text(reply);
            var offers = new Dictionary<int, int[]>();
            for (int n = reply.ReadInt(); n > 0; n--)
            {
                int offer = reply.ReadInt();
                Client.Text(reply);
                int credits = reply.ReadInt(), points = reply.ReadInt();
                reply.ReadInt();
                Field(reply);
                reply.ReadInt();
                Client.Text(reply);
                offers[offer] = new[] { credits, points, reply.ReadInt(), reply.ReadInt() };
            }
            Assert.Equal(reply.Body.Length, reply.Position);
            Assert.Equal(new[] { 25, 0, 2, -1 }, offers[(int)first]);
            Assert.Equal(new[] { 40, 0, 1, -1 }, offers[(int)second]);
            Assert.Null(client.Receive(127, 500));
        }
    }

    [Fact]
    public void BuyingTakesThePriceAndPutsTheItemsInTheInventory()
    {
        int page = Page(-1, 1);
        uint offer = Offer(page, 30, 2);
        Reload();
        using (var client = Harness.User(out uint id, 100, 1))
        {
            client.Send<SystemEntry>(page, (int)offer, "");
            Assert.Equal("70.0", Client.Text(client.Receive(6)));
            Assert.NotNull(client.Receive(101));
            Assert.Equal(70, System.Convert.ToInt32(Harness.Scalar("SELECT credits FROM users WHERE id = @p0", id)));
            Assert.Equal(2, Items(id));
            Assert.Equal(2, client.Session.User.Inventory.Items.Count);
        }
    }

    [Fact]
    public void WithoutEnoughCreditsNothingChanges()
    {
        int page = Page(-1, 1);
        uint offer = Offer(page, 30);
        Reload();
        using (var client = Harness.User(out uint id, 20, 1))
        {
            client.Send<SystemEntry>(page, (int)offer, "");
            Assert.Equal("20.0", Client.Text(client.Receive(6)));
            Assert.Null(client.Receive(101, 500));
            Assert.Equal(20, client.Session.User.Credits);
            Assert.Equal(20, System.Convert.ToInt32(Harness.Scalar("SELECT credits FROM users WHERE id = @p0", id)));
            Assert.Equal(0, Items(id));
        }
    }

    [Fact]
    public void AGiftReachesTheReceiversInventory()
    {
        int page = Page(-1, 1);
        uint offer = Offer(page, 10);
        Reload();
        using (var buyer = Harness.User(out uint buyerId, 100, 1))
        using (var receiver = Harness.User(out uint receiverId, 0, 1))
        {
            buyer.Send<Setting>(page, (int)offer, "", receiver.Session.User.UserName, "for you");
            Assert.NotNull(receiver.Receive(101));
            Assert.Equal(1, Items(receiverId));
            Assert.Single(receiver.Session.User.Inventory.Items);
            Assert.Equal(0, Items(buyerId));
            Assert.Equal(90, buyer.Session.User.Credits);
        }
    }

    [Fact]
    public void BuyingAPetCreatesItWithItsNameRaceAndColor()
    {
        int page = Page(-1, 1, "pets");
        uint offer = Offer(page, 10, 1, "pet3");
        Reload();
        using (var client = Harness.User(out uint id, 100, 1))
        {
            client.Send<SystemEntry>(page, (int)offer, "bad name\n1\nFFAA00");
            client.Send<SystemEntry>(page, (int)offer, "Rex\n1\nFFAA00");
            client.Until(() => client.Session.User.Inventory.Pets.Count == 1);
            var pet = Harness.Table("SELECT name, type, race, color FROM user_pets WHERE user_id = @p0", id).Single();
            Assert.Equal(new object[] { "Rex", 3u, "1", "FFAA00" }, pet);
            Assert.Equal("Rex", client.Session.User.Inventory.Pets.Values.Cast<DocinfoStackArray>().Single().Name);
            Assert.Equal(90, client.Session.User.Credits);
        }
    }

    [Fact]
    public void APetNameWithASpaceOrOver16CharactersIsRefused()
    {
        using (var client = Harness.User(out uint id))
        {
            foreach (var (name, answer) in new[] { ("Rex", 0), ("Big Rex", 2), ("Abcdefghijklmnopq", 2) })
            {
                client.Send<OperatorInternal>(name);
                Assert.Equal(answer, client.Receive(36).ReadInt());
            }
        }
    }

    [Fact]
    public void AnOfferAnswersWhetherItCanBeGiven()
    {
        uint offer = Offer(Page(-1, 1), 5);
        Reload();
        using (var client = Harness.User(out uint id))
        {
            client.Send<FormatflagsEventCode>((int)offer);
            var reply = client.Receive(622);
            Assert.Equal((int)offer, reply.ReadInt());
            // The flag is the definition's allow_gift as the furniture loader reads it.
            Assert.Equal(FlagsIntroducedNavigator.Game.Catalogue.GetItem(offer).GetDefinition().CanGift ? 1 : 0, reply.ReadInt());
        }
    }

    [Fact]
    public void TheRecyclerTableListsThePrizesOfEachLevel()
    {
        Offer(Page(-1, 1), 1);
        uint furniture = System.Convert.ToUInt32(Harness.Scalar("SELECT MAX(id) FROM furniture"));
        Harness.Sql("INSERT INTO recycler_rewards (furniture_id, amount, level) VALUES (@p0, 7, 2)", furniture);
        Reload();
        using (var client = Harness.User(out uint id))
        {
            client.Send<RefChangedHelper>();
            var reply = client.Receive(506);
            Assert.Equal(5, reply.ReadInt());
            var levels = new Dictionary<int, List<int>>();
            for (int i = 0; i < 5; i++)
            {
                int level = reply.ReadInt();
                reply.ReadInt();
                levels[level] = new List<int>();
                for (int n = reply.ReadInt(); n > 0; n--)
                {
                    Field(reply);
                    levels[level].Add(reply.ReadInt());
                }
            }
            Assert.Equal(new[] { 5, 4, 3, 2, 1 }, levels.Keys);
            Assert.Contains(7, levels[2]);
        }
    }
}
