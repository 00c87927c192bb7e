namespace MySql.Data.Types
{
    using System;

    /// <summary>
    /// The console: Blue silences the progress lines; errors always go to the error stream.
    /// </summary>
    public static class BarElement
    {
        public static bool Blue;

        public static void Changed(string text)
        {
            Console.Error.WriteLine(text);
        }

        public static void Onrowexit(string text, string source)
        {
            Console.Error.WriteLine(source + " " + text);
        }

        public static void Range(string text)
        {
            Console.Error.WriteLine(text);
        }
    }

    /// <summary>
    /// A handler of one incoming message.
    /// </summary>
    public interface IStorageBufferBuffered
    {
        void Get(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost message);
    }

    public class StubResourceHttp
    {
        public static StubResourceHttp Sign = new StubResourceHttp();
    }

    /// <summary>
    /// A console control handler, as SetConsoleCtrlHandler takes it.
    /// </summary>
    public delegate bool Select(MySql.Data.MySqlClient.ColumnFlagsKey ctrlType);

    /// <summary>
    /// Raised when a list is busy and a zero-timeout lock fails.
    /// </summary>
    public class AnchorCryptoFind : Exception
    {
    }

    /// <summary>
    /// Raised when a ban matches; the message is the ban's reason.
    /// </summary>
    public class EnumeratorCompositing : Exception
    {
        public EnumeratorCompositing(string reason) : base(reason)
        {
        }
    }
}
