/*
 * Holds one page record with the entries that belong to it and writes a summary of the page to a
 * message. The constructor copies its arguments into public fields and takes from a shared table
 * the entries whose PageId equals the page Id. State finds an entry by Id while holding the Items
 * list, and it fails at once rather than waiting if another thread holds the list. Serialize
 * appends the page fields using the same variable-length integer encoding as the item handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  public class ReferenceInformation
  {
    public List<RuntimeClockCipher> Items = new List<RuntimeClockCipher>();
    public bool Visible;
    /// <summary>
    /// Set from the constructor's enabled argument.
    /// </summary>
    public bool Record;
    public bool ClubOnly;
    public EnumSmtp Message;
    public int Id;
    public int ParentId;
    public int IconColor;
    public int IconImage;
    public string Caption;
    public string Layout;
    public string LinkPageName;
    public string Headline;
    public string Teaser;
    public string Special;
    public string Text1;
    public string Text2;
    public string TextDetails;
    public string TextTeaser;
    public string LinkDescription;
    /// <summary>
    /// Set from the constructor's minRank argument.
    /// </summary>
    public uint Headers;

    public ReferenceInformation(int id, int parentId, string caption, bool visible, bool enabled, uint minRank, bool clubOnly, int iconColor, int iconImage, string layout, string headline, string teaser, string special, string text1, string text2, string textDetails, string textTeaser, string linkDescription, string linkPageName, ref Hashtable items)
    {
      this.Id = id;
      this.ParentId = parentId;
      this.Caption = caption;
      this.Visible = visible;
      this.Record = enabled;
      this.Headers = minRank;
      this.ClubOnly = clubOnly;
      this.IconColor = iconColor;
      this.IconImage = iconImage;
      this.Layout = layout;
      this.Headline = headline;
      this.Teaser = teaser;
      this.Special = special;
      this.Text1 = text1;
      this.Text2 = text2;
      this.TextDetails = textDetails;
      this.TextTeaser = textTeaser;
      this.LinkDescription = linkDescription;
      this.LinkPageName = linkPageName;
      // Only the table entries whose PageId matches this record's Id value are kept.
      foreach (RuntimeClockCipher item in items.Values)
      {
        if (item.PageId == id)
          this.Items.Add(item);
      }
    }

    public RuntimeClockCipher State(uint itemId)
    {
      object obj = this.Items;
      InheritanceDownTask lockRelease = new InheritanceDownTask(obj);
      // A zero timeout makes TryEnter return at once; if another thread holds the Items list,
      // AnchorCryptoFind is thrown instead of blocking.
      if (!Monitor.TryEnter(obj, TimeSpan.FromSeconds(0.0)))
        throw new AnchorCryptoFind();
      try
      {
        foreach (RuntimeClockCipher item in this.Items)
        {
          if (item.Id == itemId)
            return item;
        }
        // Returns null when no entry has the requested Id.
        return null;
      }
      finally
      {
        // Runs on every exit path, including the early return of a match.
        lockRelease.Dispose();
      }
    }

    /// <summary>
    /// Field order is fixed for clients: IconColor, IconImage, Id, the Caption text, a 2 byte,
    /// the CountPages count, then Visible.
    /// </summary>
    public void Serialize(int rank, EnumSmtp message)
    {
      message.AppendBytes(EncodeWireInt(this.IconColor));
      message.AppendBytes(EncodeWireInt(this.IconImage));
      message.AppendBytes(EncodeWireInt(this.Id));
      message.AppendRawText(this.Caption, FlagsIntroducedNavigator.Encoding);
      message.Body.Add(2);
      // The page count is fetched from the catalogue on each call with the caller's rank, so it is
      // not stored in the record.
      int changing = FlagsIntroducedNavigator.Game.Catalogue.CountPages(rank, this.Id);
      message.AppendBytes(EncodeWireInt(changing));
      message.AppendBoolean(this.Visible);
    }

    /// <summary>
    /// Encodes like the handlers' copies: -1 gives a first byte of 64+1, plus 8 for count 1 and 4
    /// for the sign, so 77.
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
