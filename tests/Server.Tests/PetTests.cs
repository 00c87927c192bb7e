using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using Xunit;

/// <summary>
/// Pets over TCP, in rooms of their own.
/// </summary>
public class PetTests
{
    internal static uint Room(Client owner)
    {
        string name = Harness.Unique("room");
        Harness.Sql("INSERT INTO rooms (name, owner, state) VALUES (@p0, @p1, 'open')", name, owner.Session.Ignore.NameValue);
        return System.Convert.ToUInt32(Harness.Scalar("SELECT id FROM rooms WHERE name = @p0", name));
    }

    internal static Client Enter(Client user, uint room)
    {
        user.Send<ConverterRef>((int)room);
        Assert.NotNull(user.Receive(RoomEntry.ModelMessage));
        user.Send<RequestOffset>();
        Assert.NotNull(user.Receive(RightHandle.HeightmapMessage));
        return user;
    }
}
