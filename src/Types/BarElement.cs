namespace MySql.Data.Types
{
    using System;

    /// <summary>
    /// The console: Quiet silences the progress lines; errors always go to the error stream.
    /// </summary>
    public static class BarElement
    {
        public static bool Quiet;

        public static void Error(string text)
        {
            Console.Error.WriteLine(text);
        }

        public static void Error(string text, string source)
        {
            Console.Error.WriteLine(source + " " + text);
        }

        public static void Fatal(string text)
        {
            Console.Error.WriteLine(text);
        }
    }

    /// <summary>
    /// A handler of one incoming message.
    /// </summary>
    public interface IStorageBufferBuffered
    {
        void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request);
    }

    public class StubResourceHttp
    {
        public static StubResourceHttp Instance = new StubResourceHttp();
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
