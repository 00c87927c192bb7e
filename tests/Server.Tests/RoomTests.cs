using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using static Harness;

/// <summary>
/// The room engine over TCP: rooms of model_a (door at 0,3), users and items of their own.
/// </summary>
public class RoomTests
{
    /// <summary>A floor item of a new definition (one tile, that height, walkable or not).</summary>
    static uint Item(uint user, uint room, int x, int y, string height, string walkable)
    {
        string name = Harness.Unique("item");
        Harness.Sql("INSERT INTO furniture (sprite_id, item_name, type, stack_height, is_walkable) VALUES (1, @p0, 's', @p1, @p2)", name, double.Parse(height), walkable);
        object definition = Harness.Scalar("SELECT id FROM furniture WHERE item_name = @p0", name);
        Harness.Sql("INSERT INTO items (user_id, room_id, furniture_id, extra_data, x, y) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", user, room, definition, name, x, y);
        Definitions();
        return System.Convert.ToUInt32(Harness.Scalar("SELECT id FROM items WHERE extra_data = @p0", name));
    }

    [Fact]
    public void EnteringGivesTheRoomAndTheOthersSeeTheNewUser()
    {
        using Client owner = Harness.User(out uint ownerId);
        uint room = Room(owner);
        uint item = Item(ownerId, room, 2, 3, "1", "0");

        owner.Send<ConverterRef>((int)room);
        NumberEventHost model = owner.Receive(RoomEntry.ModelMessage);
        Assert.Equal("model_a", Client.Text(model));
        Assert.Equal((int)room, model.ReadInt());
        owner.Send<RequestOffset>();
        Assert.StartsWith("xxxxxx", Client.Text(owner.Receive(RightHandle.HeightmapMessage)));
        NumberEventHost items = owner.Receive(RightHandle.FloorItemsMessage);
        Assert.Equal(1, items.ReadInt());
        Assert.Equal((int)item, items.ReadInt());
        NumberEventHost users = owner.Receive(RightHandle.UsersMessage);
        Assert.Equal(1, users.ReadInt());
        Assert.Equal((int)ownerId, users.ReadInt());
        Assert.NotNull(owner.Receive(RightHandle.OwnerMessage));

        using Client visitor = Harness.Enter(Harness.User(out uint visitorId), room);
        NumberEventHost seen = owner.Receive(RightHandle.UsersMessage);
        Assert.Equal(1, seen.ReadInt());
        Assert.Equal((int)visitorId, seen.ReadInt());

        visitor.Send<TypeDomain>();
        Assert.NotNull(visitor.Receive(RightHandle.LeftMessage));
        Assert.NotNull(owner.Receive(RightHandle.UserLeftMessage));
        owner.Until(() => (double)Harness.Scalar("SELECT left_at FROM room_visits WHERE user_id = @p0 AND room_id = @p1", visitorId, room) > 0);
        owner.Send<TypeDomain>();
        owner.Until(() => Loaded(room) == null);
    }

    [Fact]
    public void AWalkGoesTileByTileAroundAnObstacle()
    {
        using Client walker = Harness.User(out uint walkerId);
        uint room = Room(walker);
        Item(walkerId, room, 2, 3, "1", "0");
        Harness.Enter(walker, room);
        using Client watcher = Harness.Enter(Harness.User(out _), room);
        int unit = Loaded(room).GetUnitByUserId(walkerId).Id;

        walker.Send<SysChangedData>(4, 3);
        var tiles = new List<(int x, int y)> { (0, 3) };
        while (tiles.Last() != (4, 3))
        {
            NumberEventHost status = watcher.Receive(RightHandle.StatusMessage);
            Assert.NotNull(status);
            for (int count = status.ReadInt(); count > 0; count--)
            {
                int index = status.ReadInt(), x = status.ReadInt(), y = status.ReadInt();
                Client.Text(status);
                status.ReadInt();
                status.ReadInt();
                string state = Client.Text(status);
                if (index != unit || !state.Contains("mv"))
                    continue;
                int[] step = state.Split(new[] { "mv " }, 2, System.StringSplitOptions.None)[1].Split('/')[0].Split(',').Take(2).Select(int.Parse).ToArray();
                Assert.Equal(tiles.Last(), (x, y));
                tiles.Add((step[0], step[1]));
            }
        }
        Assert.Equal(5, tiles.Count);
        Assert.DoesNotContain((2, 3), tiles);
        for (int i = 1; i < tiles.Count; i++)
            Assert.True(System.Math.Abs(tiles[i].x - tiles[i - 1].x) <= 1 && System.Math.Abs(tiles[i].y - tiles[i - 1].y) <= 1);
        walker.Until(() => Loaded(room).GetUnitByUserId(walkerId).X == 4 && !Loaded(room).GetUnitByUserId(walkerId).IsWalking);
    }

    [Fact]
    public void TheOwnerKicksAndBansAVisitorCannot()
    {
        using Client owner = Harness.User(out uint ownerId);
        uint room = Room(owner);
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out uint visitorId), room);

        visitor.Send<LongEvent>((int)ownerId);
        visitor.Send<DuplicateRcw>((int)ownerId);
        Assert.Null(owner.Receive(RightHandle.LeftMessage, 500));

        owner.Send<LongEvent>((int)visitorId);
        Assert.NotNull(visitor.Receive(RightHandle.LeftMessage));
        Assert.Equal(RightHandle.Kicked, visitor.Receive(RightHandle.ErrorMessage).ReadInt());
        Assert.NotNull(owner.Receive(RightHandle.UserLeftMessage));
        Harness.Enter(visitor, room);

        owner.Send<DuplicateRcw>((int)visitorId);
        Assert.NotNull(visitor.Receive(RightHandle.LeftMessage));
        visitor.Send<ConverterRef>((int)room);
        Assert.Equal(RoomEntry.Banned, visitor.Receive(RoomEntry.CannotEnterMessage).ReadInt());
        visitor.Send<RequestOffset>();
        Assert.Null(visitor.Receive(RightHandle.HeightmapMessage, 500));
    }

    [Fact]
    public void AMoveOffTheMapEndsTheWalk()
    {
        using Client walker = Harness.User(out uint walkerId);
        uint room = Room(walker);
        Harness.Enter(walker, room);

        walker.Send<SysChangedData>(5, 3);
        walker.Until(() => Loaded(room).GetUnitByUserId(walkerId).IsWalking);
        walker.Send<SysChangedData>(-1, 3);
        walker.Until(() => !Loaded(room).GetUnitByUserId(walkerId).IsWalking);
        Assert.NotEqual(5, Loaded(room).GetUnitByUserId(walkerId).X);
    }

    [Fact]
    public void TheOwnerRemovesRights()
    {
        using Client owner = Harness.User(out _);
        using Client helper = Harness.User(out uint helperId);
        uint room = Room(owner);
        Harness.Sql("INSERT INTO room_rights (room_id, user_id) VALUES (@p0, @p1)", room, helperId);
        Harness.Enter(owner, room);
        Harness.Enter(helper, room);
        Assert.NotNull(helper.Receive(RightHandle.RightsMessage));

        owner.Send<ArgsEvtInformation>(1, (int)helperId);
        Assert.NotNull(helper.Receive(43));
        Assert.NotNull(owner.Receive(511));
        Assert.False(Loaded(room).HasRights(helper.Session, false));
        owner.Until(() => Harness.Scalar("SELECT user_id FROM room_rights WHERE room_id = @p0", room) == null);
    }

    /// <summary>The doorbell answer: the name, then one raw byte ('A' lets in).</summary>
    static void Answer(Client owner, string name, bool allow)
    {
        var body = new List<byte>();
        int header = Harness.Id<ArgsFormat>();
        byte[] text = Encoding.UTF8.GetBytes(name);
        body.AddRange(new[] { (byte)(64 + (header >> 6)), (byte)(64 + (header & 63)), (byte)(64 + (text.Length >> 6)), (byte)(64 + (text.Length & 63)) });
        body.AddRange(text);
        body.Add((byte)(allow ? 'A' : 'B'));
        body.InsertRange(0, new[] { (byte)64, (byte)(64 + (body.Count >> 6)), (byte)(64 + (body.Count & 63)) });
        owner.Tcp.GetStream().Write(body.ToArray(), 0, body.Count);
    }

    [Fact]
    public void TheDoorbellLetsInOrRefusesAndARoomEmptyAfterARefusalUnloads()
    {
        using Client owner = Harness.User(out _);
        uint room = Room(owner, RoomEntry.Locked);
        using Client early = Harness.User(out _);
        early.Send<ConverterRef>((int)room);
        Assert.NotNull(early.Receive(RoomEntry.RefusedMessage));
        early.Until(() => Loaded(room) == null);
        early.Send<RequestOffset>();
        early.Send<UriDrawPanel>("club");
        Assert.NotNull(early.Receive(7));
        Assert.Null(Loaded(room));
        Harness.Enter(owner, room);

        using Client guest = Harness.User(out _);
        guest.Send<ConverterRef>((int)room);
        Assert.NotNull(guest.Receive(RoomEntry.DoorbellMessage));
        Assert.Equal(guest.Session.User.UserName, Client.Text(owner.Receive(RoomEntry.DoorbellMessage)));
        Answer(owner, guest.Session.User.UserName, true);
        Assert.NotNull(guest.Receive(41));
        Harness.Enter(guest, room);

        using Client other = Harness.User(out _);
        other.Send<ConverterRef>((int)room);
        Assert.NotNull(owner.Receive(RoomEntry.DoorbellMessage));
        Answer(owner, other.Session.User.UserName, false);
        Assert.NotNull(other.Receive(131));
        other.Send<RequestOffset>();
        Assert.Null(other.Receive(RightHandle.HeightmapMessage, 500));
    }

    [Fact]
    public void AVisitorRatesOnceTheOwnerCannot()
    {
        using Client owner = Harness.User(out _);
        uint room = Room(owner);
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        visitor.Send<SectionService>(1);
        Assert.Equal(1, visitor.Receive(345).ReadInt());
        visitor.Send<SectionService>(1);
        owner.Send<SectionService>(1);
        Assert.Null(visitor.Receive(345, 500));
        Assert.Null(owner.Receive(345, 500));
        Assert.Equal(1, Harness.Scalar("SELECT score FROM rooms WHERE id = @p0", room));
        visitor.Send<DictionaryMetadataTool>((int)room);
        NumberEventHost info = visitor.Receive(454);
        info.ReadInt();
        Assert.Equal((int)room, info.ReadInt());
        for (int i = 0; i < 3; i++)
            Client.Text(info);
        info.ReadInt();
        info.ReadInt();
        Client.Text(info);
        Assert.Equal(1, info.ReadInt());
    }

    [Fact]
    public void AQueuedTeleportTakesTheUserToTheItemInTheOtherRoom()
    {
        using Client user = Harness.User(out uint userId);
        uint from = Room(user), to = Room(user);
        uint item = Item(userId, to, 4, 4, "0", "1");
        Harness.Enter(user, from);

        for (int i = 0; i < 2; i++)
            FlagsIntroducedNavigator.Game.Rooms.Teleports.Add(new StyleDataEvent(user.Session.RoomEntry, user.Session.User, to, item));
        NumberEventHost model = user.Receive(RoomEntry.ModelMessage);
        Client.Text(model);
        Assert.Equal((int)to, model.ReadInt());
        user.Send<RequestOffset>();
        Assert.NotNull(user.Receive(RightHandle.HeightmapMessage));
        DataSafe unit = Loaded(to).GetUnitByUserId(userId);
        Assert.Equal((4, 4), (unit.X, unit.Y));
        Assert.Equal(userId, Loaded(to).GetItem(item).ArrivingUserId);
        Assert.Null(Loaded(from));
        Assert.Null(user.Receive(RoomEntry.ModelMessage, 1000));
    }
}
