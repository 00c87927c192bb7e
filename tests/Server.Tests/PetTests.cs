using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;
using static Harness;

/// <summary>
/// Pets over TCP, in rooms of their own.
/// </summary>
public class PetTests
{
    [Fact]
    public void APetInARoomIsAUnitShowsItsLevelGainsOneByRespectAndGoesBackToTheInventory()
    {
        using Client owner = Harness.User(out uint ownerId);
        uint room = Room(owner);
        int pet = Harness.Pet(ownerId, room, out string name, 95);

        Harness.Enter(owner, room);
        NumberEventHost units = owner.Receive(RightHandle.UsersMessage);
        Assert.Equal(2, units.ReadInt());
        Assert.Equal(pet, units.ReadInt());
        Assert.Equal(name, Client.Text(units));
        Client.Text(units);
        Assert.Equal("3 2 ABCDEF", Client.Text(units));
        int index = units.ReadInt();

        owner.Send<Soap>(pet);
        NumberEventHost info = owner.Receive(601);
        Assert.Equal(pet, info.ReadInt());
        Assert.Equal(name, Client.Text(info));
        Assert.Equal(1, info.ReadInt());

        owner.Send<ElementDefinition>(pet);
        NumberEventHost said = owner.Receive(24);
        Assert.Equal(index, said.ReadInt());
        Assert.Equal("*reached level 2*", Client.Text(said));
        Assert.NotNull(owner.Receive(606));
        owner.Send<Soap>(pet);
        info = owner.Receive(601);
        info.ReadInt();
        Client.Text(info);
        Assert.Equal(2, info.ReadInt());

        owner.Send<AttributeRowsRecipient>(pet);
        Assert.Equal(index, owner.Receive(RightHandle.UserLeftMessage).ReadInt());
        owner.Send<BoxHandlerList>();
        NumberEventHost inventory = owner.Receive(600);
        Assert.Equal(1, inventory.ReadInt());
        Assert.Equal(pet, inventory.ReadInt());
        Assert.Null(FlagsIntroducedNavigator.Game.Rooms.GetRoom(room).GetUnitByPetId((uint)pet));
        Assert.Equal("0 105 1", string.Join(" ", Harness.Table("SELECT room_id, experience, respect FROM user_pets WHERE id = @p0", pet)[0]));
    }

    [Fact]
    public void APetAtTheTopLevelShowsItsInfo()
    {
        using Client owner = Harness.User(out uint ownerId);
        uint room = Room(owner);
        int pet = Harness.Pet(ownerId, room, out string name, 240000);
        Harness.Enter(owner, room);
        owner.Send<Soap>(pet);
        NumberEventHost info = owner.Receive(601);
        Assert.Equal(pet, info.ReadInt());
        Assert.Equal(name, Client.Text(info));
        Assert.Equal((20, 20, 240000, 240000), (info.ReadInt(), info.ReadInt(), info.ReadInt(), info.ReadInt()));
    }

    /// <summary>
    /// A visitor leaves the pet in the room when it unloads; the room owner's leaving takes the
    /// pet out first.
    /// </summary>
    [Fact]
    public void APetsProgressIsSavedInItsRoomWhenTheRoomUnloads()
    {
        uint ownerId = Harness.Account(out string ownerName);
        uint room = Room(ownerName);
        int pet = Harness.Pet(ownerId, room, out _, 95);
        using Client visitor = Harness.User(out _);
        using Client owner = Harness.Login(ownerId, ownerName + "-ticket");
        foreach ((Client user, int experience, int respect) in new[] { (visitor, 105, 1), (owner, 115, 2) })
        {
            Harness.Enter(user, room);
            user.Send<ElementDefinition>(pet);
            Assert.NotNull(user.Receive(606));
            user.Send<TypeDomain>();
            user.Until(() => Loaded(room) == null && Harness.Table("SELECT id FROM user_pets WHERE id = @p0 AND room_id = @p1 AND experience = @p2 AND respect = @p3", pet, room, experience, respect).Count == 1);
        }
    }
}
