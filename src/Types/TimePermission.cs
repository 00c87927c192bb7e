/*
 * Runs the console host: it installs handlers for unhandled exceptions and for console control
 * events, then starts FlagsIntroducedNavigator. A start failure is printed and leaves Started
 * false. Both handlers make the console quiet, clear it and call FlagsIntroducedNavigator.Stop,
 * but the control handler only does so once start has succeeded. Run never returns.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class TimePermission
  {
    /// <summary>
    /// Keeping the delegate in a static field keeps it reachable, so the garbage collector cannot
    /// reclaim it while native code still calls it.
    /// </summary>
    public static Select ConsoleHandler;
    public static bool Started = false;

    [DllImport("Kernel32")]
    public static extern bool SetConsoleCtrlHandler (Select handler, bool add);

    [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public static void Run(string[] args)
    {
      StubResourceHttp instance = StubResourceHttp.Instance;

      AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

      ConsoleHandler += new Select(OnConsoleControl);
      SetConsoleCtrlHandler (ConsoleHandler, true);

      try
      {
        new FlagsIntroducedNavigator().Start ();
        Started = true;
      }
      catch (System.Exception ex)
      {
        Console.Write(ex.ToString());
      }

      // This loop keeps the process alive by waiting on keystrokes indefinitely.
      while(true)
      {
        Console.ReadKey();
      }
    }

    public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      BarElement.Quiet = true;
      Console.Clear ();
      BarElement.Fatal (((System.Exception)e.ExceptionObject).ToString ());

      FlagsIntroducedNavigator.LogError (BoolCookie.Scheme);
      FlagsIntroducedNavigator.Stop (ArgsEnumerator.Builder, true);
    }

    public static bool OnConsoleControl(ColumnFlagsKey controlType)
    {
      if(Started)
      {
        BarElement.Quiet = true;
        Console.Clear ();

        Console.WriteLine (ImageExpression.Shared);

        FlagsIntroducedNavigator.Stop (ArgsEnumerator.Builder, true);
      }

      // Returning true tells Windows the control event was handled, so later handlers in the chain
      // are not called.
      return true;
    }
  }
}
