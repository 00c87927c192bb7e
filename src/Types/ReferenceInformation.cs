using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  /// <summary>
  /// Keeps a record and writes part of it into client messages.
  /// </summary>
  public class ReferenceInformation
  {
    public List<RuntimeClockCipher> Date = new List<RuntimeClockCipher>();
    public bool Check;
    public bool Record;
    public bool Font;
    public EnumSmtp Index;
    public int Duplicate;
    public int Color;
    public int Map;
    public int Nonboundary;
    public string Microsoft;
    public string Extended;
    public string Part;
    public string After;
    public string Pdh;
    public string Combo;
    public string Key;
    public string Close;
    public string Evt;
    public string Max;
    public string Failing;
    public uint Headers;

    public ReferenceInformation(int continuation, int encoder, string comparer, bool @byte, bool info, uint strings, bool key, int array, int tip, string dest, string scheduler, string value, string pls, string buffer, string args, string valueMsg, string addr, string device, string text, ref Hashtable continuationValue)
    {
      this.Duplicate = continuation;
      this.Color = encoder;
      this.Microsoft = comparer;
      this.Check = @byte;
      this.Record = info;
      this.Headers = strings;
      this.Font = key;
      this.Map = array;
      this.Nonboundary = tip;
      this.Extended = dest;
      this.After = scheduler;
      this.Pdh = value;
      this.Combo = pls;
      this.Key = buffer;
      this.Close = args;
      this.Evt = valueMsg;
      this.Max = addr;
      this.Failing = device;
      this.Part = text;
      // Only the table entries whose Token matches this record's Duplicate value are kept.
      foreach (RuntimeClockCipher runtimeClockCipher in continuationValue.Values)
      {
        if (runtimeClockCipher.Token == continuation)
          this.Date.Add(runtimeClockCipher);
      }
    }

    public RuntimeClockCipher State(uint @throw)
    {
      object obj = this.Date;
      InheritanceDownTask lockRelease = new InheritanceDownTask(obj);
      // A zero timeout means the call never waits. If another thread holds the list, it throws
      // AnchorCryptoFind instead.
      if (!Monitor.TryEnter(obj, TimeSpan.FromSeconds(0.0)))
        throw new AnchorCryptoFind();
      try
      {
        foreach (RuntimeClockCipher runtimeClockCipher in this.Date)
        {
          if (runtimeClockCipher.Channel == @throw)
            return runtimeClockCipher;
        }
        // Returns null when no entry has the requested Channel.
        return null;
      }
      finally
      {
        lockRelease.Dispose();
      }
    }

    /// <summary>
    /// Field order is fixed for clients: Map, Nonboundary, Duplicate, the Microsoft text, a 2 byte,
    /// the GetChanging count, then Check.
    /// </summary>
    public void Get(int buffer, EnumSmtp inherit)
    {
      inherit.AppendBytes(EncodeWireInt(this.Map));
      inherit.AppendBytes(EncodeWireInt(this.Nonboundary));
      inherit.AppendBytes(EncodeWireInt(this.Duplicate));
      inherit.AppendRawText(this.Microsoft, FlagsIntroducedNavigator.Encoding);
      inherit.Body.Add(2);
      int changing = FlagsIntroducedNavigator.Game.Catalogue.GetChanging(buffer, this.Duplicate);
      inherit.AppendBytes(EncodeWireInt(changing));
      inherit.AppendBoolean(this.Check);
    }

    /// <summary>
    /// Same 1 to 6 byte encoding as the behaviours. For example, 0 encodes as {72}.
    /// </summary>
    private static byte[] EncodeWireInt(int number)
    {
      byte[] buffer = new byte[6];
      int position = 0;
      int count = 1;
      int marker = number < 0 ? 4 : 0;
      int remaining = Math.Abs(number);
      buffer[position++] = (byte) (64 + (remaining & 3));
      int shift = 2;
      int next;
      while ((next = remaining >> shift) != 0)
      {
        count++;
        buffer[position++] = (byte) (64 + (next & 63));
        remaining = next;
        shift = 6;
      }
      buffer[0] |= (byte) (count << 3 | marker);
      byte[] result = new byte[count];
      Array.Copy(buffer, result, count);
      return result;
    }
  }
}
