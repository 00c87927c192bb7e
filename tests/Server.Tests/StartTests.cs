using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;
using System.Threading;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheStartedServerTakesConnections()
    {
        using (var client = new Client())
            Assert.True(client.Tcp.Connected);
        Assert.NotNull(FlagsIntroducedNavigator.Game.Rooms.Models);
    }

    [Fact]
    public void TheTimedRewardPaysAndStoresCreditsAndPointsOncePerInterval()
    {
        int start = CancellationType.Start, parent = CancellationType.Parent, stats = CancellationType.Stats;
        try
        {
            CancellationType.Start = 1;
            CancellationType.Parent = 3;
            CancellationType.Stats = 7;
            using (var client = Harness.User(out uint id, credits: 100))
            {
                client.Session.User.LastPaymentTime = FlagsIntroducedNavigator.UnixTime() - 61;
                Assert.NotNull(client.Receive(6));
                Thread.Sleep(2500);
                Assert.Equal(107, client.Session.User.Credits);
                Assert.Equal(new object[] { 107, 3 }, Harness.Table("SELECT credits, activity_points FROM users WHERE id = @p0", id)[0]);

                // Without points the interval starts again all the same.
                CancellationType.Parent = 0;
                client.Session.User.LastPaymentTime = FlagsIntroducedNavigator.UnixTime() - 61;
                Thread.Sleep(2500);
                Assert.Equal(114, client.Session.User.Credits);
            }
        }
        finally
        {
            CancellationType.Start = start;
            CancellationType.Parent = parent;
            CancellationType.Stats = stats;
        }
    }
}

public class StopTests
{
    /// <summary>
    /// The server started from a terminal stops through its own shutdown on Ctrl-C (SIGINT).
    /// </summary>
    [Fact]
    public void CtrlCStopsTheServer()
    {
        Harness.Start();
        string dir = System.AppContext.BaseDirectory, pidFile = System.IO.Path.GetTempFileName();
        string settings = System.IO.File.ReadAllText(System.Environment.GetEnvironmentVariable("SERVER_SETTINGS")).Replace("game.port=" + Harness.Port, "game.port=" + (Harness.Port + 1));
        System.IO.File.WriteAllText(pidFile + ".ini", settings);
        var start = new System.Diagnostics.ProcessStartInfo("script", "-qfc \"echo $$ > " + pidFile + "; exec dotnet Server.dll\" /dev/null")
        { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardInput = true };
        start.Environment["SERVER_SETTINGS"] = pidFile + ".ini";
        using (var process = System.Diagnostics.Process.Start(start))
        {
            var output = new System.Text.StringBuilder();
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            new Client().Until(() => { lock (output) return output.ToString().Contains("" + (Harness.Port + 1)); }, 20000);
            using (var tcp = new System.Net.Sockets.TcpClient("127.0.0.1", Harness.Port + 1))
                Assert.True(tcp.Connected);
            System.Diagnostics.Process.Start("kill", "-INT " + System.IO.File.ReadAllText(pidFile).Trim()).WaitForExit();
            Assert.True(process.WaitForExit(20000));
            process.WaitForExit();
            lock (output)
                Assert.Contains(MySql.Data.MySqlClient.CellVersionManifest.Reports, output.ToString());
        }
    }
}
