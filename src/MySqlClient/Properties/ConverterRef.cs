using MySql.Data.Common;

namespace MySql.Data.MySqlClient.Properties
{
    public class ConverterRef : MySql.Data.Types.IStorageBufferBuffered
    {
        public void Get(ViewMethod credential, NumberEventHost desc)
        {
            // Stores the value read from the message, then calls Scheme on the user's Filename
            // member.
            credential.Ignore.Section = (uint)desc.Binding();
            credential.Filename.Scheme();
        }
    }
}
