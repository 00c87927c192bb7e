using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class TimePermission
  {
    public static Select Progress;
    public static bool Sub = false;

    [DllImport("Kernel32")]
    public static extern bool SetConsoleCtrlHandler (Select handler, bool add);

    [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
    public static void Shim(string[] criteria)
    {
      StubResourceHttp srh = StubResourceHttp.Sign;

      AppDomain.CurrentDomain.UnhandledException += Current;

      Progress += new Select(Internal);
      SetConsoleCtrlHandler (Progress, true);

      try
      {
        new FlagsIntroducedNavigator().Start ();
        Sub = true;
      }
      catch (System.Exception ex)
      {
        Console.Write(ex.ToString());
      }

      while(true)
      {
        Console.ReadKey();
      }
    }

    public static void Current(object el, UnhandledExceptionEventArgs e)
    {
      BarElement.Blue = true;
      Console.Clear ();
      BarElement.Range (((System.Exception)e.ExceptionObject).ToString ());

      FlagsIntroducedNavigator.LogError (BoolCookie.Scheme);
      FlagsIntroducedNavigator.Stop (ArgsEnumerator.Builder, true);
    }

    public static bool Internal(ColumnFlagsKey num)
    {
      if(Sub)
      {
        BarElement.Blue = true;
        Console.Clear ();

        Console.WriteLine (ImageExpression.Shared);

        FlagsIntroducedNavigator.Stop (ArgsEnumerator.Builder, true);
      }

      return true;
    }
  }
}
