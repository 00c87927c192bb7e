/*
 * Activates one of the user's effects. It reads an effect id and looks it up in the user's
 * effects. Effects that are missing, expired or already activated are skipped. Otherwise it runs a
 * database statement built from the user id and effect id, marks the effect activated with the
 * current Unix time, and sends a 462 reply with the effect id and duration, each packed by
 * EncodeInt.
 */
using System;
using MySql.Data.MySqlClient.Properties;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
  public class AxlDescriptorMarshaler : IStorageBufferBuffered
  {
    public void Handle(MySql.Data.MySqlClient.Properties.ViewMethod session, MySql.Data.MySqlClient.Properties.NumberEventHost request)
    {
      SingleConverterBypass effects = session.User.Effects;
      int effectId = request.ReadInt();
      FromGetEvent effect = effects.GetEffect(effectId, false);
      // IsActivated is set below, so an entry already accepted is ignored and is not logged twice.
      if (effect == null || effect.IsExpired() || effect.IsActivated)
      {
        return;
      }

      using (LinkEqual link = new LinkEqual(FlagsIntroducedNavigator.Database))
      {
        object[] parts = new object[7]
        {
          SectionAsyncBuilder.Event,
          FlagsIntroducedNavigator.UnixTime(),
          AsyncList.TokenMsg,
          effects.UserId,
          TargetedHandlerStreaming.Acc,
          effectId,
          DataParameter.Link
        };
        link.Execute(string.Concat(parts));
      }

      // This runs only after Execute returns, so if the statement throws, the effect stays
      // unactivated and can be tried again.
      effect.IsActivated = true;
      effect.ActivatedTime = FlagsIntroducedNavigator.UnixTime();

      EnumSmtp message = new EnumSmtp(462u);
      message.AppendBytes(EncodeInt(effect.EffectId));
      message.AppendBytes(EncodeInt(effect.Duration));
      // The reply goes to effects.Session rather than back through session.
      effects.Session.Send(message);
    }

    /// <summary>
    /// Packs an int into 1 to 6 bytes, each byte being 64 plus payload bits. The first byte holds
    /// the low 2 bits of the magnitude, the byte count shifted left by 3, and 4 when the value is
    /// negative. Each later byte holds 6 more bits. For example, 5 gives 65, then 65 for the
    /// remaining 1, and the first byte becomes 65|16 = 81, so the result is [81, 65].
    /// </summary>
    private static byte[] EncodeInt(int value)
    {
      byte[] buffer = new byte[6];
      int length = 1;
      int remaining = Math.Abs(value);
      buffer[0] = (byte)(64 + (remaining & 3));
      remaining >>= 2;
      while (remaining != 0)
      {
        buffer[length++] = (byte)(64 + (remaining & 63));
        remaining >>= 6;
      }

      buffer[0] = (byte)(buffer[0] | length << 3 | (value < 0 ? 4 : 0));
      byte[] result = new byte[length];
      Array.Copy(buffer, result, length);
      return result;
    }
  }
}
