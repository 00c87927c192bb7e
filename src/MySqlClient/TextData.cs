/*
 * Opens an IPv4 TCP listening socket on every local address at the given port, with a backlog of
 * 1000. It stores OnAccept as the accept callback and the given connection manager. The
 * constructor also replaces MessageField.Compatible with an empty 20000-slot array. Stop does its
 * work only while IsListening is true: it clears the flag, closes the socket and ignores any close
 * error.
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
    public Socket Socket;
    public bool IsListening;
    public AsyncCallback AcceptCallback;
    public int ProcessId;
    public ExceptionAssembly ConnectionManager;

    public TextData(string host, int port, ExceptionAssembly connectionManager)
    {
      ProcessId = Process.GetCurrentProcess().Id;

      Socket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);

      Socket.Bind(new IPEndPoint(IPAddress.Any, port));
      Socket.Listen(1000);
      AcceptCallback = new AsyncCallback(OnAccept);

      ConnectionManager = connectionManager;

      // This static array is shared, so building a second instance discards whatever the first one
      // stored there.
      MessageField.Compatible = new string[20000];

      if(!BarElement.Quiet)
        Console.WriteLine ((FieldPoint.Control) + (port));
    }

    public void Stop()
    {
      if(IsListening)
        IsListening = false;
      else
        return;

      try {
        Socket.Close();
      }
      catch {
      }

      Console.WriteLine (CellVersionManifest.Reports);
    }
  }
}
