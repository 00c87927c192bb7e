/*
 * Sets up a TCP listener and records state shared with the rest of the partial class. The
 * constructor stores the process id, binds an IPv4 stream socket to every local address on the
 * given port, starts listening, and prepares the Looping callback. It also resets
 * MessageField.Compatible to a fresh array of 20000 slots. Channel closes the socket once.
 */
using System;

using System.Net;
using System.Net.Sockets;

using System.IO;
using System.Diagnostics;

using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public partial class TextData
  {
    public Socket Http;
    public bool Enumerable;
    public AsyncCallback Only;
    public int Size;
    public ExceptionAssembly Header;

    public TextData(string name, int width, ExceptionAssembly execute)
    {
      Size = Process.GetCurrentProcess().Id;

      Http = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);

      Http.Bind(new IPEndPoint(IPAddress.Any, width));
      // The backlog of 1000 caps pending connections that have not yet been accepted.
      Http.Listen(1000);
      Only = new AsyncCallback(Looping);

      Header = execute;

      MessageField.Compatible = new string[20000];

      // BarElement.Blue turns off this console line. The exception and Ctrl handlers set it.
      if(!BarElement.Blue)
        Console.WriteLine ((FieldPoint.Control) + (width));
    }

    public void Channel()
    {
      // Enumerable starts false, so Channel returns at once until it is set true. Clearing it
      // first makes a second call do nothing.
      if(Enumerable)
        Enumerable = false;
      else
        return;

      try {
        Http.Close();
      }
      catch {
      }

      Console.WriteLine (CellVersionManifest.Reports);
    }
  }
}
