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
            Game.Varflag = new ParametersPlayGrip(int.Parse(Settings.Values["game.connections"]));
            Game.Post = new ResourceTrademark();
            Game.Request = new MySql.Data.Types.Convert();
            Game.Int = new MySql.Data.Types.Version();
            Game.NetFlag = new DropCellCode();
            Game.Tip = new NmlistviewType();
            Game.List = new ManagerErrorNmlvfinditem();
            Game.Net = new ComponentsArgsEvent();
            Game.Oper = new CompilerData();
            Game.Object = new ExcludeOperationDirectory();
            Game.ValueMatch = new ComboPreference();
            Game.Set = new First();
            using (LinkEqual link = new LinkEqual(Database))
            {
                Game.SizeCached(link);
                Game.Post.Load(link);
                ActiveNamesItem.Load(link);
                Game.Request.Validate(link);
                Game.Set.LoadModels(link);
                NmlistviewType.GetColumn(link);
                Game.List.Navigate(link);
                Game.Int.Load(link);
                Game.ValueMatch.Load(link);
                Game.Net.Load(link);
                Game.Oper.Load(link);
                Game.NetFlag.Load(link);
                Game.Object.Load(link);
            }
            Game.Int.GetExpressions();
            Game.Set.LoadRoomList();
            Game.Sent = new Key();
            Game.Descr = new TrackEntryMask();
            Game.Descr.Count.Start();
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
            BarElement.Changed(message);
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
                if (Game.Varflag != null)
                {
                    foreach (ViewMethod session in Game.Varflag.Slots)
                    {
                        if (session != null)
                            session.Connection.Close();
                    }
                }
                if (Game.Set != null)
                {
                    foreach (RightHandle room in new ArrayList(Game.Set.Rooms.Values))
                        Game.Set.UnloadRoom(room);
                }
                if (Game.Sent != null)
                    Game.Sent.Color = true;
                Game.Get();
            }
            Console.WriteLine(message);
            if (exit)
                Environment.Exit(0);
        }
    }
}
