using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using static ChatTests;
using static Harness;

/// <summary>
/// A user in a room over TCP: typing, effects, hand items, badges, respect, the dimmer, following
/// a friend and the text lookup.
/// </summary>
public class InRoomTests
{
    [Fact]
    public void TypingReachesTheRoom()
    {
        using Client typist = Harness.User(out uint typistId);
        uint room = Room(typist);
        Enter(typist, room);
        using Client other = Enter(Harness.User(out _), room);

        typist.Send<DebuggerMetafile>();
        NumberEventHost typing = other.Receive(361);
        Assert.Equal(Unit(room, typistId), typing.ReadInt());
        Assert.Equal(1, typing.ReadInt());
    }

    [Fact]
    public void AnOwnedEffectIsActivatedAndShownToTheRoomOneNotOwnedIsRefused()
    {
        uint id = Harness.Account(out string name);
        Harness.Sql("INSERT INTO user_effects (user_id, effect_id, duration) VALUES (@p0, 5, 600)", id);
        using Client user = Harness.Login(id, name + "-ticket");
        uint room = Room(user);
        Enter(user, room);
        using Client other = Enter(Harness.User(out _), room);

        user.Send<OverlappedDockingRow>();
        NumberEventHost list = user.Receive(460);
        Assert.Equal("1 5 600 1 600", string.Join(" ", Enumerable.Range(0, 5).Select(i => list.ReadInt())));
        user.Send<StoreColumn>(5);
        Assert.Null(other.Receive(485, 500));

        user.Send<AxlDescriptorMarshaler>(5);
        NumberEventHost activated = user.Receive(462);
        Assert.Equal(5, activated.ReadInt());
        Assert.Equal(600, activated.ReadInt());
        Assert.Equal("1", Harness.Scalar("SELECT is_activated FROM user_effects WHERE user_id = @p0", id));
        user.Send<StoreColumn>(5);
        NumberEventHost shown = other.Receive(485);
        Assert.Equal(Unit(room, id), shown.ReadInt());
        Assert.Equal(5, shown.ReadInt());

        user.Send<StoreColumn>(6);
        Assert.Null(other.Receive(485, 500));
    }

    [Fact]
    public void TheEffectTileGivesAnEffectTheUserDoesNotOwn()
    {
        using Client user = Harness.User(out uint userId);
        uint room = Room(user);
        string name = Harness.Unique("tile");
        Harness.Sql("INSERT INTO furniture (sprite_id, item_name, interaction_type) VALUES (1, @p0, 'action_give_effect')", name);
        Harness.Sql("INSERT INTO items (user_id, room_id, furniture_id, extra_data, x, y) SELECT @p0, @p1, id, @p2, 5, 5 FROM furniture WHERE item_name = @p2", userId, room, name);
        Definitions();
        Enter(user, room);
        RightHandle loaded = FlagsIntroducedNavigator.Game.Rooms.GetRoom(room);
        CertDefinitionCached tile = loaded.GetItem(System.Convert.ToUInt32(Harness.Scalar("SELECT id FROM items WHERE extra_data = @p0", name)));

        tile.UnitCountdowns[loaded.GetUnitByUserId(userId)] = 10;
        tile.TickPending = true;
        NumberEventHost shown = user.Receive(485);
        Assert.Equal(Unit(room, userId), shown.ReadInt());
        Assert.Equal(4, shown.ReadInt());
    }

    [Fact]
    public void AHandItemIsShownAndDroppedWhenItsTimeRunsOut()
    {
        using Client user = Harness.User(out uint userId);
        uint room = Room(user);
        Enter(user, room);
        using Client other = Enter(Harness.User(out _), room);
        DataSafe unit = FlagsIntroducedNavigator.Game.Rooms.GetRoom(room).GetUnitByUserId(userId);

        unit.Carry(7);
        Assert.Equal(240, unit.CarryTicks);
        NumberEventHost carried = other.Receive(482);
        Assert.Equal(unit.Id, carried.ReadInt());
        Assert.Equal(7, carried.ReadInt());
        unit.CarryTicks = 2;
        NumberEventHost dropped = other.Receive(482);
        Assert.Equal(unit.Id, dropped.ReadInt());
        Assert.Equal(0, dropped.ReadInt());
    }

    [Fact]
    public void TheBadgesOfAUserInTheRoomReachWhoAsks()
    {
        uint id = Harness.Account(out string name);
        Harness.Sql("INSERT INTO user_badges (user_id, badge, slot) VALUES (@p0, 'WORN', 2), (@p0, 'KEPT', 0)", id);
        using Client owner = Harness.Login(id, name + "-ticket");
        uint room = Room(owner);
        Enter(owner, room);
        using Client asker = Enter(Harness.User(out _), room);

        asker.Send<EventOperator>((int)id);
        NumberEventHost badges = asker.Receive(228);
        Assert.Equal((int)id, badges.ReadInt());
        Assert.Equal(1, badges.ReadInt());
        Assert.Equal(2, badges.ReadInt());
        Assert.Equal("WORN", Client.Text(badges));
        Assert.Null(owner.Receive(228, 300));
    }

    [Fact]
    public void RespectSpendsADailyPointAndAUserWithNoneLeftCannotRespect()
    {
        using Client giver = Harness.User(out uint giverId);
        uint room = Room(giver);
        Enter(giver, room);
        using Client target = Enter(Harness.User(out uint targetId), room);

        giver.Send<InternalAttribute>((int)targetId);
        NumberEventHost respect = target.Receive(440);
        Assert.Equal((int)targetId, respect.ReadInt());
        Assert.Equal(1, respect.ReadInt());
        Assert.Equal(2, giver.Session.User.DailyRespectPoints);
        Assert.Equal("2 1 1", string.Join(" ", Harness.Table("SELECT g.daily_respect_points, g.respect_given, t.respect FROM users g, users t WHERE g.id = @p0 AND t.id = @p1", giverId, targetId)[0]));

        giver.Session.User.DailyRespectPoints = 0;
        giver.Send<InternalAttribute>((int)targetId);
        Assert.Null(target.Receive(440, 500));
    }

    [Fact]
    public void PetRespectSpendsADailyPetPointUntilNoneIsLeft()
    {
        using Client user = Harness.User(out uint userId);
        uint room = Room(user);
        int pet = Harness.Pet(userId, room, out _);
        Harness.Sql("UPDATE users SET daily_pet_respect_points = 1 WHERE id = @p0", userId);
        user.Session.User.DailyPetRespectPoints = 1;
        Enter(user, room);

        user.Send<ElementDefinition>(pet);
        NumberEventHost respect = user.Receive(606);
        Assert.Equal(1, respect.ReadInt());
        respect.ReadInt();
        Assert.Equal(pet, respect.ReadInt());
        user.Until(() => (int)Harness.Scalar("SELECT daily_pet_respect_points FROM users WHERE id = @p0", userId) == 0);
        user.Send<ElementDefinition>(pet);
        Assert.Null(user.Receive(606, 500));
    }

    [Fact]
    public void TheOwnerGetsTheDimmerPresets()
    {
        using Client owner = Harness.User(out _);
        uint room = Room(owner);
        Harness.Sql("UPDATE rooms SET dimmer_preset = 2 WHERE id = @p0", room);
        Harness.Sql("INSERT INTO room_dimmer_presets (room_id, preset_id, color, intensity, background_only) VALUES (@p0, 1, '#000000', 255, '0'), (@p0, 2, '#FF3333', 80, '1')", room);
        Enter(owner, room);
        using Client visitor = Enter(Harness.User(out _), room);

        owner.Send<DllResultObject>();
        NumberEventHost presets = owner.Receive(365);
        Assert.Equal("2 2 1 1", string.Join(" ", Enumerable.Range(0, 4).Select(i => presets.ReadInt())));
        Assert.Equal("#000000", Client.Text(presets));
        Assert.Equal(255, presets.ReadInt());
        Assert.Equal(2, presets.ReadInt());
        Assert.Equal(2, presets.ReadInt());
        Assert.Equal("#FF3333", Client.Text(presets));
        visitor.Send<DllResultObject>();
        Assert.Null(visitor.Receive(365, 500));
    }

    [Fact]
    public void AUserFollowsAFriendIntoTheFriendsRoom()
    {
        using Client friend = Harness.User(out uint friendId);
        uint room = Room(friend);
        Enter(friend, room);
        using Client follower = Harness.User(out _);

        follower.Send<ContextDomStrong>((int)friendId);
        NumberEventHost follow = follower.Receive(286);
        Assert.Equal(0, follow.ReadInt());
        Assert.Equal((int)room, follow.ReadInt());
        NumberEventHost model = follower.Receive(RoomEntry.ModelMessage);
        Client.Text(model);
        Assert.Equal((int)room, model.ReadInt());
        Assert.Null(friend.Receive(286, 300));
    }

    [Fact]
    public void TheTextLookupAnswersTheTipAndTheEmptyListIsEmpty()
    {
        using Client user = Harness.User(out _);
        byte[] body = Encoding.UTF8.GetBytes("tip1");
        int header = Harness.Id<Screen>(), length = body.Length + 2;
        var frame = new List<byte> { (byte)(64 + (length >> 12 & 63)), (byte)(64 + (length >> 6 & 63)), (byte)(64 + (length & 63)), (byte)(64 + (header >> 6 & 63)), (byte)(64 + (header & 63)) };
        frame.AddRange(body);
        user.Tcp.GetStream().Write(frame.ToArray(), 0, frame.Count);
        NumberEventHost tip = user.Receive(827);
        Assert.Equal("tip_1", Client.Text(tip));
        Assert.Equal(InvokeRow.ImeDblclk, Client.Text(tip));

        user.Send<DataArea>();
        Assert.Equal(0, user.Receive(257).ReadInt());
    }
}
