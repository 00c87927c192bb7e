using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the server once for the whole test run, against a fresh database made from
/// sql/schema.sql (SERVER_TEST_DB, default server_test) and a port of its own (SERVER_TEST_PORT,
/// default 30990), as user server/server on 127.0.0.1.
/// </summary>
public static class Harness
{
    public static readonly string Database = Environment.GetEnvironmentVariable("SERVER_TEST_DB") ?? "server_test";
    public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("SERVER_TEST_PORT") ?? "30990");
    static readonly string Root = FindRoot();
    static bool started;
    static int next;

    public static void Start()
    {
        lock (Root)
        {
            if (started)
                return;
            using (var admin = new MySqlConnection("Server=127.0.0.1;Uid=server;Pwd=server;SslMode=None"))
            {
                admin.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS `" + Database + "`; CREATE DATABASE `" + Database + "`", admin).ExecuteNonQuery();
                admin.ChangeDatabase(Database);
                new MySqlScript(admin, File.ReadAllText(Path.Combine(Root, "sql", "schema.sql"))).Execute();
            }
            string settings = Path.Combine(Path.GetTempPath(), Database + ".ini");
            File.WriteAllText(settings, File.ReadAllText(Path.Combine(Root, "settings.ini"))
                .Replace("db.name=server", "db.name=" + Database).Replace("game.port=30000", "game.port=" + Port));
            Environment.SetEnvironmentVariable("SERVER_SETTINGS", settings);
            new FlagsIntroducedNavigator().Start();
            started = true;
        }
    }

    static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "settings.ini")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    /// <summary>A name or number unique in this test run.</summary>
    public static string Unique(string prefix) => prefix + Interlocked.Increment(ref next) + "_" + Environment.TickCount % 100000;

    /// <summary>Runs SQL with @p0, @p1... parameters.</summary>
    public static void Sql(string sql, params object[] values) => Table(sql, values);

    public static List<object[]> Table(string sql, params object[] values)
    {
        Start();
        using (var link = new LinkEqual(FlagsIntroducedNavigator.Database))
        {
            for (int i = 0; i < values.Length; i++)
                link.Command.Parameters.AddWithValue("@p" + i, values[i]);
            return link.GetTable(sql).Rows.Cast<System.Data.DataRow>().Select(r => r.ItemArray).ToList();
        }
    }

    public static object Scalar(string sql, params object[] values) => Table(sql, values).Select(r => r[0]).FirstOrDefault();

    /// <summary>Adds a user with a ticket of its own; returns its id.</summary>
    public static uint AddUser(string name, string ticket, int credits = 100, int rank = 1)
    {
        Sql("INSERT INTO users (username, ticket, credits, `rank`, look, gender, motto) VALUES (@p0, @p1, @p2, @p3, 'hd-180-1', 'M', '')", name, ticket, credits, rank);
        uint id = System.Convert.ToUInt32(Scalar("SELECT id FROM users WHERE username = @p0", name));
        Sql("INSERT INTO user_info (user_id) VALUES (@p0)", id);
        return id;
    }

    /// <summary>A user not logged in yet (to give it things first); Login(id, name + "-ticket").</summary>
    public static uint Account(out string name)
    {
        name = Unique("user");
        return AddUser(name, name + "-ticket");
    }

    /// <summary>Loads the furniture definitions again, as the start does.</summary>
    public static void Definitions()
    {
        using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
            FlagsIntroducedNavigator.Game.Definitions.Load(link);
    }

    /// <summary>The loaded room of that id, or null.</summary>
    public static RightHandle Loaded(uint room) => FlagsIntroducedNavigator.Game.Rooms.GetRoom(room);

    /// <summary>A new room of owner (a user name); returns its id.</summary>
    public static uint Room(string owner, string state = "open", int category = 0, string name = null)
    {
        name = name ?? Unique("room");
        Sql("INSERT INTO rooms (name, owner, state, category) VALUES (@p0, @p1, @p2, @p3)", name, owner, state, category);
        return System.Convert.ToUInt32(Scalar("SELECT id FROM rooms WHERE name = @p0", name));
    }

    /// <summary>A new room of the logged-in user; returns its id.</summary>
    public static uint Room(Client owner, string state = "open") => Room(owner.Session.User.UserName, state);

    /// <summary>A new pet of the owner in the room (type 3, race 2, colour ABCDEF, at 1,1); returns its id.</summary>
    public static int Pet(uint owner, uint room, out string name, int experience = 0)
    {
        name = Unique("p");
        Sql("INSERT INTO user_pets (user_id, room_id, name, type, race, color, experience, x, y) VALUES (@p0, @p1, @p2, 3, '2', 'ABCDEF', @p3, 1, 1)", owner, room, name, experience);
        return System.Convert.ToInt32(Scalar("SELECT id FROM user_pets WHERE name = @p0", name));
    }

    /// <summary>The user enters the room as a client does: the model, then the room itself.</summary>
    public static Client Enter(Client user, uint room)
    {
        user.Send<ConverterRef>((int)room);
        Assert.NotNull(user.Receive(RoomEntry.ModelMessage));
        user.Send<RequestOffset>();
        Assert.NotNull(user.Receive(RightHandle.HeightmapMessage));
        return user;
    }

    /// <summary>The id under which the handler of type T is registered.</summary>
    public static int Id<T>() => ExceptionAssembly.Handlers.First(h => h.Value is T).Key;

    /// <summary>A new user, connected and logged in.</summary>
    public static Client User(out uint id, int credits = 100, int rank = 1)
    {
        string name = Unique("user");
        id = AddUser(name, name + "-ticket", credits, rank);
        return Login(id, name + "-ticket");
    }

    /// <summary>Connects and logs in with the ticket of user id.</summary>
    public static Client Login(uint id, string ticket)
    {
        Client client = new Client();
        client.Send<MySql.Data.MySqlClient.Assembly>(ticket);
        client.Until(() => FlagsIntroducedNavigator.Game.Sessions.GetByUserId(id) != null);
        client.Session = FlagsIntroducedNavigator.Game.Sessions.GetByUserId(id);
        return client;
    }
}

/// <summary>A client over TCP: it frames what it sends and splits what it receives.</summary>
public class Client : IDisposable
{
    public TcpClient Tcp = new TcpClient();
    public ViewMethod Session;
    readonly List<byte> inbox = new List<byte>();

    public Client()
    {
        Harness.Start();
        Tcp.Connect("127.0.0.1", Harness.Port);
    }

    /// <summary>Sends the message of handler T; ints go as wire ints, strings with their length.</summary>
    public void Send<T>(params object[] parts) => Send(Harness.Id<T>(), parts);

    public void Send(int header, params object[] parts)
    {
        var body = new List<byte> { (byte)(64 + (header >> 6 & 63)), (byte)(64 + (header & 63)) };
        foreach (object part in parts)
        {
            if (part is string text)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                body.Add((byte)(64 + (bytes.Length >> 6 & 63)));
                body.Add((byte)(64 + (bytes.Length & 63)));
                body.AddRange(bytes);
            }
            else
            {
                var message = new EnumSmtp();
                message.AppendInt(System.Convert.ToInt32(part));
                body.AddRange(message.Body);
            }
        }
        int length = body.Count;
        body.InsertRange(0, new[] { (byte)(64 + (length >> 12 & 63)), (byte)(64 + (length >> 6 & 63)), (byte)(64 + (length & 63)) });
        Tcp.GetStream().Write(body.ToArray(), 0, body.Count);
    }

    /// <summary>The next message with this header, read as a message; null when none comes in time.</summary>
    public NumberEventHost Receive(int header, int milliseconds = 3000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (true)
        {
            int stop;
            while ((stop = inbox.IndexOf(1)) >= 0)
            {
                byte[] message = inbox.GetRange(0, stop).ToArray();
                inbox.RemoveRange(0, stop + 1);
                if (IconDocumentButton.Decode(message.Take(2).ToArray()) == header)
                    return new NumberEventHost(header, message.Skip(2).ToArray());
            }
            int left = (int)(end - DateTime.Now).TotalMilliseconds;
            if (left <= 0)
                return null;
            Tcp.Client.ReceiveTimeout = left;
            byte[] buffer = new byte[4096];
            int count;
            try { count = Tcp.GetStream().Read(buffer, 0, buffer.Length); }
            catch (IOException) { return null; }
            if (count <= 0)
                return null;
            inbox.AddRange(buffer.Take(count));
        }
    }

    /// <summary>Reads a string the server wrote (text up to byte 2).</summary>
    public static string Text(NumberEventHost message)
    {
        var bytes = new List<byte>();
        byte b;
        while ((b = message.ReadBytes(1).FirstOrDefault()) != 2 && b != 0)
            bytes.Add(b);
        return Encoding.UTF8.GetString(bytes.ToArray());
    }

    /// <summary>Waits until the condition holds (the server works on its own threads).</summary>
    public void Until(Func<bool> condition, int milliseconds = 3000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Thread.Sleep(20);
        }
    }

    public void Dispose() => Tcp.Close();
}
