using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;
using static Harness;

/// <summary>
/// Furniture over TCP: users with items of their own, in rooms of model_a (door at 0,3; tiles
/// x 1-5, y 1-5 and the door).
/// </summary>
public class FurnitureTests
{
    /// <summary>A new definition (sprite 7, height 1 unless given); the definitions are loaded again.</summary>
    static uint Definition(string interaction, string type = "s", int modes = 1, string name = null, string walkable = "0", string sit = "0", double height = 1)
    {
        Harness.Sql("INSERT INTO furniture (sprite_id, item_name, type, interaction_type, interaction_modes_count, is_walkable, can_sit, stack_height, vending_ids) VALUES (7, @p0, @p1, @p2, @p3, @p4, @p5, @p6, '5')",
            name ?? Harness.Unique("furni"), type, interaction, modes, walkable, sit, height);
        Definitions();
        return System.Convert.ToUInt32(Harness.Scalar("SELECT MAX(id) FROM furniture"));
    }

    static uint Item(uint user, uint definition, uint room = 0, int x = 0, int y = 0, int rotation = 0)
    {
        Harness.Sql("INSERT INTO items (user_id, room_id, furniture_id, extra_data, x, y, rotation) VALUES (@p0, @p1, @p2, '0', @p3, @p4, @p5)", user, room, definition, x, y, rotation);
        return System.Convert.ToUInt32(Harness.Scalar("SELECT MAX(id) FROM items"));
    }

    static void WalkTo(Client user, uint room, uint id, int x, int y)
    {
        user.Send<SysChangedData>(x, y);
        user.Until(() => Loaded(room).GetUnitByUserId(id).X == x && Loaded(room).GetUnitByUserId(id).Y == y && !Loaded(room).GetUnitByUserId(id).IsWalking);
    }

    [Fact]
    public void TheInventoryListsTheUsersItems()
    {
        uint definition = Definition("default");
        uint id = Account(out string name);
        uint first = Item(id, definition), second = Item(id, definition);
        Item(id, definition, 99);
        Item(id, 999999);
        Item(Account(out _), definition);
        using Client user = Harness.Login(id, name + "-ticket");

        user.Send<ProblemActionUsage>();
        NumberEventHost list = user.Receive(140);
        Assert.Equal("S", Client.Text(list));
        list.ReadInt();
        list.ReadInt();
        Assert.Equal(2, list.ReadInt());
        Assert.Equal((int)first, list.ReadInt());
        Assert.Equal("S", Client.Text(list));
        for (int i = 0; i < 3; i++)
            list.ReadInt();
        Client.Text(list);
        for (int i = 0; i < 5; i++)
            list.ReadInt();
        Client.Text(list);
        list.ReadInt();
        Assert.Equal((int)second, list.ReadInt());
    }

    [Fact]
    public void APlacedItemIsInTheRoomOutOfTheInventoryAndStillThereAfterTheRoomReloads()
    {
        uint definition = Definition("default");
        uint id = Account(out string name);
        uint item = Item(id, definition);
        using Client owner = Harness.Login(id, name + "-ticket");
        uint room = Room(name);
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        owner.Send<InternalViewAccess>(item + " 2 4 2");
        NumberEventHost seen = visitor.Receive(RightHandle.FloorItemAddedMessage);
        Assert.Equal((int)item, seen.ReadInt());
        Assert.Equal(7, seen.ReadInt());
        Assert.Equal((2, 4, 2), (seen.ReadInt(), seen.ReadInt(), seen.ReadInt()));
        Assert.Equal((int)item, owner.Receive(LibraryDiffieSession.RemovedMessage).ReadInt());
        Assert.Null(owner.Session.User.Inventory.GetItem(item));

        visitor.Send<TypeDomain>();
        owner.Send<TypeDomain>();
        owner.Until(() => Loaded(room) == null);
        Assert.Equal(new object[] { room, 2, 4, 2 }, Harness.Table("SELECT room_id, x, y, rotation FROM items WHERE id = @p0", item)[0]);
        owner.Send<ConverterRef>((int)room);
        owner.Receive(RoomEntry.ModelMessage);
        owner.Send<RequestOffset>();
        NumberEventHost floor = owner.Receive(RightHandle.FloorItemsMessage);
        Assert.Equal(1, floor.ReadInt());
        Assert.Equal((int)item, floor.ReadInt());
    }

    [Fact]
    public void AnItemIsNotPlacedOffTheFloorNorOnTheDoorAndStaysInTheInventory()
    {
        uint definition = Definition("default");
        uint id = Account(out string name);
        uint item = Item(id, definition);
        using Client owner = Harness.Login(id, name + "-ticket");
        uint room = Room(name);
        Harness.Enter(owner, room);

        owner.Send<InternalViewAccess>(item + " 0 0 0");
        owner.Send<InternalViewAccess>(item + " 0 3 0");
        Assert.Null(owner.Receive(RightHandle.FloorItemAddedMessage, 1000));
        Assert.NotNull(owner.Session.User.Inventory.GetItem(item));
        Assert.Equal(0u, Harness.Scalar("SELECT room_id FROM items WHERE id = @p0", item));
    }

    [Fact]
    public void AWallItemIsPlacedAndMoved()
    {
        uint definition = Definition("default", "i");
        uint id = Account(out string name);
        uint item = Item(id, definition);
        using Client owner = Harness.Login(id, name + "-ticket");
        uint room = Room(name);
        Harness.Enter(owner, room);

        owner.Send<InternalViewAccess>(item + " :w=1,2 bad");
        Assert.Equal(11, owner.Receive(516).ReadInt());
        owner.Send<InternalViewAccess>(item + " :w=1,2 l=3,4 r");
        NumberEventHost placed = owner.Receive(RightHandle.WallItemAddedMessage);
        Assert.Equal(item.ToString(), Client.Text(placed));
        placed.ReadInt();
        Assert.Equal(":w=1,2 l=3,4 r", Client.Text(placed));

        owner.Send<ToolAssemblyHandler>((int)item, ":w=2,1 l=5,6 l");
        NumberEventHost moved = owner.Receive(85);
        Assert.Equal(item.ToString(), Client.Text(moved));
        moved.ReadInt();
        Assert.Equal(":w=2,1 l=5,6 l", Client.Text(moved));
        owner.Send<TypeDomain>();
        owner.Until(() => Loaded(room) == null);
        Assert.Equal(":w=2,1 l=5,6 l", Harness.Scalar("SELECT wall_position FROM items WHERE id = @p0 AND room_id = @p1", item, room));
    }

    [Fact]
    public void PickingUpPutsTheItemBackInTheInventory()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint item = Item(id, Definition("default"), room, 2, 2);
        using Client owner = Harness.Login(id, name + "-ticket");
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        visitor.Send<CodeNetwork>(0, (int)item);
        Assert.Null(visitor.Receive(RightHandle.FloorItemRemovedMessage, 500));
        owner.Send<CodeNetwork>(0, (int)item);
        Assert.Equal(item.ToString(), Client.Text(visitor.Receive(RightHandle.FloorItemRemovedMessage)));
        Assert.NotNull(owner.Receive(LibraryDiffieSession.ChangedMessage));
        Assert.Null(Loaded(room).GetItem(item));
        Assert.NotNull(owner.Session.User.Inventory.GetItem(item));
        Assert.Equal(0u, Harness.Scalar("SELECT room_id FROM items WHERE id = @p0", item));
    }

    [Fact]
    public void ADiceRollsOneToSixAfterItsTicksForAllToSee()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint dice = Item(id, Definition("dice"), room, 1, 3);
        using Client owner = Harness.Login(id, name + "-ticket");
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        owner.Send<NormalTime>((int)dice, 0);
        NumberEventHost rolling = visitor.Receive(88);
        Assert.Equal(dice.ToString(), Client.Text(rolling));
        Assert.Equal("-1", Client.Text(rolling));
        NumberEventHost rolled = visitor.Receive(88);
        Client.Text(rolled);
        Assert.InRange(int.Parse(Client.Text(rolled)), 1, 6);
    }

    [Fact]
    public void AOneWayGateTakesTheUserThrough()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint gate = Item(id, Definition("onewaygate"), room, 2, 3, 6);
        using Client user = Harness.Login(id, name + "-ticket");
        Harness.Enter(user, room);
        WalkTo(user, room, id, 1, 3);

        user.Send<NormalTime>((int)gate, 0);
        user.Until(() => Loaded(room).GetUnitByUserId(id).X == 3 && Loaded(room).GetUnitByUserId(id).CanWalk, 6000);
        Assert.False(Loaded(room).GetUnitByUserId(id).IsDrawnIn);
        Assert.Equal("0", Loaded(room).GetItem(gate).ExtraData);
    }

    [Fact]
    public void ATeleporterTakesTheUserToItsLinkInThisRoomAndInAnother()
    {
        uint id = Account(out string name);
        uint room = Room(name), other = Room(name);
        uint definition = Definition("teleport");
        uint here = Item(id, definition, room, 2, 2, 6), there = Item(id, definition, room, 4, 4, 0);
        uint away = Item(id, definition, room, 2, 5, 6), arrival = Item(id, definition, other, 3, 3, 2);
        Harness.Sql("INSERT INTO teleport_links (item_id, linked_id) VALUES (@p0, @p1), (@p1, @p0), (@p2, @p3), (@p3, @p2)", here, there, away, arrival);
        using Client user = Harness.Login(id, name + "-ticket");
        Harness.Enter(user, room);
        WalkTo(user, room, id, 1, 2);

        user.Send<NormalTime>((int)here, 0);
        user.Until(() => Loaded(room).GetUnitByUserId(id).X == 4 && Loaded(room).GetUnitByUserId(id).Y == 3 && Loaded(room).GetUnitByUserId(id).CanWalk, 8000);

        WalkTo(user, room, id, 1, 5);
        user.Send<NormalTime>((int)away, 0);
        NumberEventHost model = user.Receive(RoomEntry.ModelMessage, 8000);
        Client.Text(model);
        Assert.Equal((int)other, model.ReadInt());
        user.Send<RequestOffset>();
        user.Until(() => Loaded(other)?.GetUnitByUserId(id) != null);
        user.Until(() => Loaded(other).GetUnitByUserId(id).X == 4 && Loaded(other).GetUnitByUserId(id).Y == 3, 5000);
    }

    [Fact]
    public void ASwitchCyclesItsStatesForWhoHasRights()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint gate = Item(id, Definition("gate", modes: 3), room, 3, 3);
        using Client owner = Harness.Login(id, name + "-ticket");
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        visitor.Send<NormalTime>((int)gate, 0);
        Assert.Null(visitor.Receive(88, 500));
        foreach (string state in new[] { "1", "2", "0" })
        {
            owner.Send<NormalTime>((int)gate, 0);
            NumberEventHost shown = visitor.Receive(88);
            Client.Text(shown);
            Assert.Equal(state, Client.Text(shown));
        }
    }

    [Fact]
    public void AStickyNoteIsReadByAllAndDeletedByTheOwner()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint note = Item(id, Definition("stickynote", "i"), room);
        Harness.Sql("UPDATE items SET extra_data = 'FFFF33 hello', wall_position = ':w=2,2 l=1,1 r' WHERE id = @p0", note);
        using Client owner = Harness.Login(id, name + "-ticket");
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        visitor.Send<HttpExpressionFlag>((int)note);
        NumberEventHost read = visitor.Receive(48);
        Assert.Equal(note.ToString(), Client.Text(read));
        Assert.Equal("FFFF33 hello", Client.Text(read));
        visitor.Send<Snippet>((int)note);
        Assert.Null(visitor.Receive(RightHandle.WallItemRemovedMessage, 500));
        owner.Send<Snippet>((int)note);
        Assert.Equal(note.ToString(), Client.Text(visitor.Receive(RightHandle.WallItemRemovedMessage)));
        owner.Until(() => Harness.Scalar("SELECT id FROM items WHERE id = @p0", note) == null);
    }

    [Fact]
    public void AnExchangeableItemBecomesCredits()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint coin = Item(id, Definition("default", name: "coin_25"), room, 2, 2);
        using Client owner = Harness.Login(id, name + "-ticket");
        Harness.Enter(owner, room);

        owner.Send<BoxHello>((int)coin);
        Assert.Equal("125.0", Client.Text(owner.Receive(6)));
        Assert.NotNull(owner.Receive(219));
        Assert.Null(Loaded(room).GetItem(coin));
        Assert.Null(Harness.Scalar("SELECT id FROM items WHERE id = @p0", coin));
        Assert.Equal(125, Harness.Scalar("SELECT credits FROM users WHERE id = @p0", id));
    }

    [Fact]
    public void AnItemOfferedOnTheMarketplaceLeavesTheInventoryAndAPriceOutOfRangeIsRefused()
    {
        uint id = Account(out string name);
        uint item = Item(id, Definition("default"));
        using Client user = Harness.Login(id, name + "-ticket");

        user.Send<TypekindKeyHorizontal>(10001, 1, (int)item);
        Assert.Equal(0, user.Receive(610).ReadInt());
        Assert.NotNull(user.Session.User.Inventory.GetItem(item));
        user.Send<TypekindKeyHorizontal>(150, 1, (int)item);
        Assert.Equal(1, user.Receive(610).ReadInt());
        Assert.Null(user.Session.User.Inventory.GetItem(item));
        Assert.Null(Harness.Scalar("SELECT id FROM items WHERE id = @p0", item));
        Assert.Equal(new object[] { 150, 152 }, Harness.Table("SELECT asking_price, total_price FROM marketplace_offers WHERE item_id = @p0", item)[0]);
    }

    [Fact]
    public void AUserWhoStopsOnASeatSitsOnItAndOnABedHigherThanAStepLiesOnIt()
    {
        uint id = Account(out string name);
        uint room = Room(name);
        uint chair = Item(id, Definition("chair", sit: "1"), room, 2, 3, 4);
        uint bed = Item(id, Definition("bed", sit: "1", height: 2), room, 4, 3, 2);
        using Client user = Harness.Login(id, name + "-ticket");
        Harness.Enter(user, room);

        WalkTo(user, room, id, 2, 3);
        DataSafe unit = Loaded(room).GetUnitByUserId(id);
        Assert.Equal("1", unit.Statuses["sit"]);
        Assert.Equal(4, unit.Rotation);
        WalkTo(user, room, id, 3, 3);
        Assert.False(unit.Statuses.ContainsKey("sit"));
        WalkTo(user, room, id, 4, 3);
        Assert.Equal("2", unit.Statuses["lay"]);
    }
}
