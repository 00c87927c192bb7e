using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The navigator lists, the search, the favourites and the room event, over TCP.
/// </summary>
public class NavigatorTests
{
    static int category = 1000;

    static uint Room(string owner, int category = 0, string name = null) => Harness.Room(owner, "open", category, name);


    /// <summary>The room ids of a list message of that number.</summary>
    static List<int> List(Client user, int number)
    {
        NumberEventHost list = user.Receive(ComboPreference.ListMessage);
        Assert.Equal(number, list.ReadInt());
        var ids = new List<int>();
        for (int count = list.ReadInt(); count > 0; count--)
        {
            ids.Add(list.ReadInt());
            for (int i = 0; i < 3; i++)
                Client.Text(list);
            list.ReadInt();
            list.ReadInt();
            Client.Text(list);
            list.ReadInt();
            list.ReadInt();
            for (int tags = list.ReadInt(); tags > 0; tags--)
                Client.Text(list);
        }
        return ids;
    }

    [Fact]
    public void ACategoryListHoldsTheRoomsOfThatCategoryOnly()
    {
        using Client user = Harness.User(out _);
        int mine = ++category, other = ++category;
        uint a = Room("someone", mine), b = Room("someone", mine);
        Room("someone", other);

        user.Send<AddressProvPool>(mine.ToString());
        List<int> ids = List(user, mine);
        Assert.Equal(new[] { (int)a, (int)b }, ids);
    }

    [Fact]
    public void ASearchFindsARoomByPartOfItsName()
    {
        using Client user = Harness.User(out _);
        string name = Harness.Unique("Sunny beach ");
        uint room = Room("someone", 0, name);

        user.Send<CopyBuffer>(0, name.Substring(6));
        Assert.Equal(new[] { (int)room }, List(user, -1));
    }

    [Fact]
    public void TheOwnRoomsListHasARoomMadeAfterTheLogin()
    {
        using Client user = Harness.User(out _);
        uint room = Room(user.Session.User.UserName);

        user.Send<PolicyArgs>();
        Assert.Equal(new[] { (int)room }, List(user, -3));
    }

    [Fact]
    public void FavouritesAreAddedAndRemovedAndLastOverANewLogin()
    {
        string name = Harness.Unique("fan");
        uint id = Harness.AddUser(name, name);
        uint room = Room("someone"), publicRoom = Room("someone");
        Harness.Sql("UPDATE rooms SET type = 'public' WHERE id = @p0", publicRoom);
        using (Client user = Harness.Login(id, name))
        {
            user.Send<InvalidCng>((int)room);
            NumberEventHost added = user.Receive(459);
            Assert.Equal((int)room, added.ReadInt());
            Assert.Equal(1, added.ReadInt());
            user.Send<InvalidCng>((int)publicRoom);
            Assert.Equal(-9001, user.Receive(33).ReadInt());
        }
        using (Client user = Harness.Login(id, name))
        {
            user.Send<StringRegistrationContext>();
            Assert.Equal(new[] { (int)room }, List(user, -4));
            user.Send<HookUltimate>((int)room);
            NumberEventHost removed = user.Receive(459);
            Assert.Equal((int)room, removed.ReadInt());
            Assert.Equal(0, removed.ReadInt());
        }
        using (Client user = Harness.Login(id, name))
            Assert.Empty(user.Session.User.FavouriteRoomIds);
    }

    [Fact]
    public void TheOwnerCreatesTheRoomEventThenEditsItAndTheRoomSeesIt()
    {
        using Client owner = Harness.User(out _);
        uint room = Room(owner.Session.User.UserName);
        Harness.Enter(owner, room);
        using Client visitor = Harness.Enter(Harness.User(out _), room);

        visitor.Send<RoomEventCreate>(1, "Party", "", 0);
        Assert.Null(owner.Receive(370, 500));
        owner.Send<RoomEventCreate>(1, "Party", "", 0);
        NumberEventHost created = visitor.Receive(370);
        Assert.Equal(new[] { owner.Session.User.Id.ToString(), owner.Session.User.UserName, room.ToString() }, new[] { Client.Text(created), Client.Text(created), Client.Text(created) });
        Assert.Equal(1, created.ReadInt());
        Assert.Equal("Party", Client.Text(created));
        Assert.NotNull(owner.Receive(370));
        owner.Send<RoomEventCreate>(3, "Again", "", 0);
        Assert.Null(visitor.Receive(370, 500));

        visitor.Send<TypeAlgorithm>(2, "Quiz", "Questions", 1, "fun");
        Assert.Null(owner.Receive(370, 500));
        owner.Send<TypeAlgorithm>(2, "Quiz", "Questions", 1, "fun");
        NumberEventHost seen = visitor.Receive(370);
        Assert.Equal(owner.Session.User.Id.ToString(), Client.Text(seen));
        Assert.Equal(owner.Session.User.UserName, Client.Text(seen));
        Assert.Equal(room.ToString(), Client.Text(seen));
        Assert.Equal(2, seen.ReadInt());
        Assert.Equal("Quiz", Client.Text(seen));
        Assert.Equal("Questions", Client.Text(seen));
        Client.Text(seen);
        Assert.Equal(1, seen.ReadInt());
        Assert.Equal("fun", Client.Text(seen));
    }
}
