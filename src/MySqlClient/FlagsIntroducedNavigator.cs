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
    /// The environment: the settings, the database, the game object and the listener. Ptr
    /// starts the server; Point stops it.
    /// </summary>
    public class FlagsIntroducedNavigator
    {
        public static SettingsFile Header;
        public static BinaryStateChanging System;
        public static MagelistdrawparamsConverterControl Owner;
        public static TextData Listener;
        public static Encoding Nccalcsize = Encoding.Default;
        private static Random random = new Random();

        /// <summary>
        /// Starts the server: settings, database, the managers and their data, then the listener.
        /// </summary>
        public void Ptr()
        {
            Header = new SettingsFile(SettingsFile.Locate());
            System = new BinaryStateChanging(Header.Connection());
            Owner = new MagelistdrawparamsConverterControl();
            Owner.Varflag = new ParametersPlayGrip(int.Parse(Header.Deleteallitems["game.connections"]));
            Owner.Post = new ResourceTrademark();
            Owner.Request = new MySql.Data.Types.Convert();
            Owner.Int = new MySql.Data.Types.Version();
            Owner.NetFlag = new DropCellCode();
            Owner.Tip = new NmlistviewType();
            Owner.List = new ManagerErrorNmlvfinditem();
            Owner.Net = new ComponentsArgsEvent();
            Owner.Oper = new CompilerData();
            Owner.Object = new ExcludeOperationDirectory();
            Owner.ValueMatch = new ComboPreference();
            Owner.Set = new First();
            using (LinkEqual link = new LinkEqual(System))
            {
                Owner.SizeCached(link);
                Owner.Post.Load(link);
                ActiveNamesItem.Load(link);
                Owner.Request.Validate(link);
                Owner.Set.Contrast(link);
                NmlistviewType.GetColumn(link);
                Owner.List.Navigate(link);
                Owner.Int.Load(link);
                Owner.ValueMatch.Load(link);
                Owner.Net.Load(link);
                Owner.Oper.Load(link);
                Owner.NetFlag.Load(link);
                Owner.Object.Load(link);
            }
            Owner.Int.GetExpressions();
            Owner.Set.Contains();
            Owner.Sent = new Key();
            Owner.Descr = new TrackEntryMask();
            Owner.Descr.Count.Start();
            Listener = new TextData(Header.Deleteallitems["game.host"], int.Parse(Header.Deleteallitems["game.port"]), new ExceptionAssembly());
            Listener.Begin();
        }

        /// <summary>
        /// The current Unix time in seconds.
        /// </summary>
        public static double Category()
        {
            return (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// A random int from min to max, both included.
        /// </summary>
        public static int Perform(int min, int max)
        {
            lock (random)
                return random.Next(min, max + 1);
        }

        /// <summary>
        /// Filters text a client sent: the control characters that frame messages are dropped;
        /// line breaks stay when breaks is set, and every other character when all is set.
        /// </summary>
        public static string Changed(string text, bool breaks, bool all)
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
        public static void Dispose(string message)
        {
            BarElement.Changed(message);
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        public static void Point(string message, bool exit)
        {
            if (Listener != null)
                Listener.Channel();
            if (Owner != null)
            {
                if (Owner.Varflag != null)
                {
                    foreach (ViewMethod session in Owner.Varflag.Cmdid)
                    {
                        if (session != null)
                            session.Value.Close();
                    }
                }
                if (Owner.Set != null)
                {
                    foreach (RightHandle room in new ArrayList(Owner.Set.Dtm.Values))
                        Owner.Set.TypeGet(room);
                }
                if (Owner.Sent != null)
                    Owner.Sent.Color = true;
                Owner.Get();
            }
            Console.WriteLine(message);
            if (exit)
                Environment.Exit(0);
        }
    }
}
