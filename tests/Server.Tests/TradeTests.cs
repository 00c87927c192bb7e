using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// Trading over TCP: two users, each with an inventory item, enter a room through the room
/// engine and trade.
/// </summary>
public class TradeTests
{
    /// <summary>A user with one inventory item (tradeable or not), logged in.</summary>
    static Client User(out uint id, out uint item, string tradeable = "1")
    {
        id = Harness.Account(out string name);
        Harness.Sql("INSERT INTO furniture (sprite_id, item_name, allow_trade) VALUES (1, @p0, @p1)", name, tradeable);
        Harness.Sql("INSERT INTO items (user_id, furniture_id, extra_data) SELECT @p0, id, @p1 FROM furniture WHERE item_name = @p1", id, name);
        Harness.Definitions();
        item = System.Convert.ToUInt32(Harness.Scalar("SELECT id FROM items WHERE extra_data = @p0", name));
        return Harness.Login(id, name + "-ticket");
    }

    static RightHandle Room(Client owner, params Client[] users)
    {
        uint room = Harness.Room(owner);
        foreach (Client user in users)
            Harness.Enter(user, room);
        return Harness.Loaded(room);
    }

    /// <summary>a opens a trade with b, both offer their item.</summary>
    static TraceMailSurrogate Open(RightHandle room, Client a, uint aId, uint aItem, Client b, uint bId, uint bItem)
    {
        a.Send<TipDrawitemstruct>(room.GetUnitByUserId(bId).Id);
        NumberEventHost opened = b.Receive(104);
        Assert.Equal(new[] { (int)aId, 1, (int)bId, 1 }, new[] { opened.ReadInt(), opened.ReadInt(), opened.ReadInt(), opened.ReadInt() });
        Assert.NotNull(a.Receive(104));
        a.Send<StackMouseProtection>((int)aItem);
        Assert.NotNull(a.Receive(108));
        b.Send<StackMouseProtection>((int)bItem);
        NumberEventHost offers = a.Receive(108);
        Assert.Equal(new[] { (int)aId, 1, (int)aItem }, new[] { offers.ReadInt(), offers.ReadInt(), offers.ReadInt() });
        return room.GetTrade(aId);
    }

    static uint Owner(uint item) => System.Convert.ToUInt32(Harness.Scalar("SELECT user_id FROM items WHERE id = @p0", item));

    [Fact]
    public void ATradeAcceptedAndConfirmedByBothSwapsTheItems()
    {
        using Client a = User(out uint aId, out uint aItem), b = User(out uint bId, out uint bItem);
        RightHandle room = Room(a, a, b);
        TraceMailSurrogate trade = Open(room, a, aId, aItem, b, bId, bItem);

        a.Send<EventNameAdapter>();
        NumberEventHost accepted = b.Receive(109);
        Assert.Equal(new[] { (int)aId, 1 }, new[] { accepted.ReadInt(), accepted.ReadInt() });
        b.Send<EventNameAdapter>();
        Assert.NotNull(a.Receive(111));
        a.Until(() => trade.Stage == 2 && !trade.GetSide(aId).Accepted && !trade.GetSide(bId).Accepted);
        a.Send<FinderFile>();
        a.Until(() => trade.GetSide(aId).Accepted);
        b.Send<FinderFile>();

        NumberEventHost inventory = a.Receive(140);
        Client.Text(inventory);
        Assert.Equal(new[] { 1, 1 }, new[] { inventory.ReadInt(), inventory.ReadInt() });
        Assert.Equal(new[] { 1, (int)bItem }, new[] { inventory.ReadInt(), inventory.ReadInt() });
        Assert.NotNull(b.Receive(RightHandle.TradeClosedMessage));
        Assert.Equal((bId, aId), (Owner(aItem), Owner(bItem)));
        Assert.NotNull(b.Session.User.Inventory.GetItem(aItem));
        Assert.Null(a.Session.User.Inventory.GetItem(aItem));
        Assert.Null(room.GetTrade(aId));
    }

    [Fact]
    public void AWithdrawnAcceptStopsTheCompletionAndTheTradeCanBeClosed()
    {
        using Client a = User(out uint aId, out uint aItem), b = User(out uint bId, out uint bItem);
        RightHandle room = Room(b, a, b);
        TraceMailSurrogate trade = Open(room, a, aId, aItem, b, bId, bItem);

        a.Send<EventNameAdapter>();
        Assert.NotNull(b.Receive(109));
        a.Send<SizeByte>();
        NumberEventHost withdrawn = b.Receive(109);
        Assert.Equal(new[] { (int)aId, 0 }, new[] { withdrawn.ReadInt(), withdrawn.ReadInt() });
        b.Send<EventNameAdapter>();
        b.Until(() => trade.GetSide(bId).Accepted);
        a.Send<FinderFile>();
        b.Send<FinderFile>();
        Assert.Null(a.Receive(111, 500));
        Assert.Equal(1, trade.Stage);
        Assert.Equal((aId, bId), (Owner(aItem), Owner(bItem)));

        b.Send<ManagerMethod>();
        Assert.Equal((int)bId, a.Receive(RightHandle.TradeClosedMessage).ReadInt());
        Assert.Null(room.GetTrade(aId));
    }

    [Fact]
    public void AnUntradeableItemIsNotOffered()
    {
        using Client a = User(out uint aId, out uint aItem, "0"), b = User(out uint bId, out uint bItem);
        RightHandle room = Room(a, a, b);
        a.Send<TipDrawitemstruct>(room.GetUnitByUserId(bId).Id);
        Assert.NotNull(a.Receive(104));
        a.Send<StackMouseProtection>((int)aItem);
        Assert.Null(b.Receive(108, 500));
    }
}
