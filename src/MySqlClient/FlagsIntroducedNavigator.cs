namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// The environment: the settings, the database, the game object and the listener. Start
    /// starts the server; Stop stops it.
    /// </summary>
    public class FlagsIntroducedNavigator
    {
        public static SettingsFile Settings;
        public static BinaryStateChanging Database;
        public static MagelistdrawparamsConverterControl Game;
        public static TextData Listener;
        public static Encoding Encoding = Encoding.Default;
        private static Random random = new Random();

        /// <summary>
        /// Starts the server: settings, database, the managers and their data, then the listener.
        /// </summary>
        public void Start()
        {
            Settings = new SettingsFile(SettingsFile.Locate());
            Database = new BinaryStateChanging(Settings.ConnectionString());
            Game = new MagelistdrawparamsConverterControl();
            Game.Sessions = new ParametersPlayGrip(int.Parse(Settings.Values["game.connections"]));
            Game.Ranks = new ResourceTrademark();
            Game.Definitions = new MySql.Data.Types.Convert();
            Game.Catalogue = new MySql.Data.Types.Version();
            Game.Quests = new DropCellCode();
            Game.Achievements = new NmlistviewType();
            Game.Bans = new ManagerErrorNmlvfinditem();
            Game.Help = new ComponentsArgsEvent();
            Game.Moderation = new CompilerData();
            Game.Bots = new ExcludeOperationDirectory();
            Game.Navigator = new ComboPreference();
            Game.Rooms = new First();
            using (LinkEqual link = new LinkEqual(Database))
            {
                Game.LoadSettings(link);
                Game.Ranks.Load(link);
                ActiveNamesItem.Load(link);
                Game.Definitions.Load(link);
                Game.Rooms.LoadModels(link);
                NmlistviewType.Load(link);
                Game.Bans.Load(link);
                Game.Catalogue.Load(link);
                Game.Navigator.Load(link);
                Game.Help.Load(link);
                Game.Moderation.Load(link);
                Game.Quests.Load(link);
                Game.Bots.Load(link);
            }
            Game.Catalogue.CacheMessages();
            Game.Rooms.LoadRoomList();
            Game.NavigatorCache = new Key();
            Game.Rewards = new TrackEntryMask();
            Game.Rewards.Thread.Start();
            Listener = new TextData(Settings.Values["game.host"], int.Parse(Settings.Values["game.port"]), new ExceptionAssembly());
            Listener.Begin();
        }

        /// <summary>
        /// The current Unix time in seconds.
        /// </summary>
        public static double UnixTime()
        {
            return (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// A random int from min to max, both included.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            lock (random)
                return random.Next(min, max + 1);
        }

        /// <summary>
        /// Filters text a client sent: the control characters that frame messages are dropped;
        /// line breaks stay when breaks is set, and every other character when all is set.
        /// </summary>
        public static string FilterText(string text, bool breaks, bool all)
        {
            StringBuilder builder = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c >= ' ' || all || (breaks && (c == '\r' || c == '\n')))
                    builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Writes a fatal error to the error log.
        /// </summary>
        public static void LogError(string message)
        {
            BarElement.Error(message);
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        public static void Stop(string message, bool exit)
        {
            if (Listener != null)
                Listener.Stop();
            if (Game != null)
            {
                if (Game.Sessions != null)
                {
                    foreach (ViewMethod session in Game.Sessions.Slots)
                    {
                        if (session != null)
                            session.Connection.Close();
                    }
                }
                if (Game.Rooms != null)
                {
                    foreach (RightHandle room in new ArrayList(Game.Rooms.Rooms.Values))
                        Game.Rooms.UnloadRoom(room);
                }
                if (Game.NavigatorCache != null)
                    Game.NavigatorCache.Stopped = true;
                Game.Stop();
            }
            Console.WriteLine(message);
            if (exit)
                Environment.Exit(0);
        }
    }
}
