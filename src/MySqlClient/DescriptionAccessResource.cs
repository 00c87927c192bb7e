/*
 * Builds a message from two database queries for one id and packs its integers with a compact
 * variable-length encoding. SerializeOffers opens a LinkEqual connection, reads a single value and
 * a table of rows, and writes them into an EnumSmtp of type 616 through WriteNumber, which writes
 * every number here. CanSell and Get are separate helpers that read shared state through
 * FlagsIntroducedNavigator.
 */
namespace MySql.Data.MySqlClient
{
    using MySql.Data.MySqlClient.Properties;
    using MySql.Data.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;

    public class DescriptionAccessResource
    {
        public List<uint> Encoded = new List<uint>();
        public List<TaskPrompting> Certsignature = new List<TaskPrompting>();
        /// <summary>
        /// Looks up the item's definition and returns its CanSell flag only when CanTrade is also
        /// set, so an item that cannot be traded is never reported as sellable.
        /// </summary>
        public bool CanSell(EffectsQuoter item)
        {
            if (FlagsIntroducedNavigator.Game.Definitions.GetDefinition(item.DefinitionId).CanTrade)
            {
                return FlagsIntroducedNavigator.Game.Definitions.GetDefinition(item.DefinitionId).CanSell;
            }
            else
            {
                return false;
            }
        }

        public string Get()
        {
            // Keeps only the text before the first comma of the shifted value. The 172800 offset
            // matches the one used in SerializeOffers.
            return (FlagsIntroducedNavigator.UnixTime() - 172800).ToString().Split(',')[0];
        }

        public EnumSmtp SerializeOffers(uint id)
        {
            // Stays 0 when the first column of the single-row query is empty text, so 0 is then
            // written as the leading number.
            int value = 0;
            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                DataTable table = db.GetTable(MySql.Data.Types.MatrixFrame.Proc + id + StreamClass.End);
                string text = db.GetRow(EventObject.WebMessage + id + StreamClass.End)[0].ToString();
                if (text.Length > 0)
                    value = int.Parse(text);

                EnumSmtp result = new EnumSmtp(616);
                WriteNumber(result, value);

                // The row count is written before the rows; a null table is written as a count of
                // 0 with nothing after it.
                if (table != null)
                {
                    WriteNumber(result, table.Rows.Count);
                    foreach (DataRow row in table.Rows)
                    {
                        // Minutes until the row's time value plus 172800 seconds is reached,
                        // rounded down. Example: a value 100000 seconds before now gives 72800 /
                        // 60 = 1213.33, so 1213.
                        int minutesLeft = (int)Math.Floor((((double)row[GridModifier.GridWidth]) + 172800 - FlagsIntroducedNavigator.UnixTime()) / 60);
                        value = int.Parse(row[AttributeHandler.NetApplication].ToString());
                        // Rows whose time has run out are written with the value 3 and 0 minutes
                        // left, whatever the stored value was.
                        if (minutesLeft <= 0)
                        {
                            value = 3;
                            minutesLeft = 0;
                        }
                        uint offerId = (uint)row[MySql.Data.Types.HtmlConverter.Fail];
                        WriteNumber(result, (int)offerId);
                        WriteNumber(result, value);
                        WriteNumber(result, int.Parse(row[MySql.Data.Types.ContextBlockOperator.Objects].ToString()));
                        WriteNumber(result, (int)row[ExceptionGrip.Boolean]);
                        // Each row's fields go out in this fixed order, with raw text and a single
                        // byte 2 in the middle; moving any write shifts every field after it.
                        result.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
                        result.Body.Add(2);
                        WriteNumber(result, (int)row[SecurityDynamic.Intranet]);
                        WriteNumber(result, minutesLeft);
                        WriteNumber(result, (int)row[ExceptionGrip.Boolean]);
                    }
                }
                else
                {
                    WriteNumber(result, 0);
                }
                return result;
            }
        }

        /// <summary>
        /// Encodes an int in 1 to 6 bytes, each with 64 added. The first byte holds the two lowest
        /// bits of the magnitude, the byte count shifted left by 3, and 4 when negative; later
        /// bytes carry 6 bits each, lowest first. Example: 5 gives 81, 65; -1 gives 77; 0 gives 72.
        /// Math.Abs throws OverflowException for int.MinValue.
        /// </summary>
        private static void WriteNumber(EnumSmtp message, int value)
        {
            byte[] bytes = new byte[6];
            int count = 1;
            int sign = value < 0 ? 4 : 0;
            int rest = Math.Abs(value);
            bytes[0] = (byte)(64 + (rest & 3));
            rest = rest >> 2;
            // The remaining 30 bits need at most five more bytes, so count never exceeds 6 and the
            // scratch array is large enough.
            while (rest != 0)
            {
                bytes[count++] = (byte)(64 + (rest & 63));
                rest = rest >> 6;
            }
            bytes[0] = (byte)(bytes[0] | count << 3 | sign);
            // Only the used bytes are copied, so exactly count bytes are appended to the message.
            byte[] buffer = new byte[count];
            for (int i = 0; i < count; i++)
            {
                buffer[i] = bytes[i];
            }
            message.AppendBytes(buffer);
        }
    }
}
