/*
 * Gives an item no behaviour on placement or removal. On use, for a caller with rights, it sends
 * the session one message carrying fixed integers, the item's sprite and id, and text fields.
 */
using MySql.Data.Types;
using System;

namespace MySql.Data.MySqlClient
{
    public class Action : ArrayInternalElement
    {

        #region Overrides

        public override void OnPlace(Properties.ViewMethod session, CertDefinitionCached item)
        {

        }

        public override void OnRemove(Properties.ViewMethod session, CertDefinitionCached item)
        {

        }

        public override void OnUse(Properties.ViewMethod session, CertDefinitionCached item, int request, bool hasRights)
        {
            // When hasRights is false, nothing is built or sent.
            if (hasRights)
            {
                Properties.EnumSmtp message = new Properties.EnumSmtp(650);
                string text;

                // Integers are written with WireEncoding.EncodeInt. For example, 5 becomes the
                // bytes 81, 65: the first byte holds the low two bits, the length and the sign,
                // and the second holds the next six bits.
                message.AppendBytes(WireEncoding.EncodeInt(0));
                message.AppendBytes(WireEncoding.EncodeInt(5));
                message.AppendBytes(WireEncoding.EncodeInt(0));
                message.AppendBytes(WireEncoding.EncodeInt(item.GetDefinition().SpriteId));
                message.AppendBytes(WireEncoding.EncodeInt((int)item.Id));

                text = ArgsEnumerator.Builder;
                message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
                // A raw byte 2 goes straight into Body without encoding, here after the first text
                // field and again at the end.
                message.Body.Add(2);
                text = RelationshipArgs.Era;
                message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
                // An empty Lvm falls back to InvocationKeyType.Per.
                text = item.Lvm.Length > 0 ? item.Lvm : Properties.InvocationKeyType.Per;
                message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
                text = ContextReference.OnlySuff;
                message.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
                message.Body.Add(2);
                session.Send(message);
            }
        }
        #endregion
    }
}
