/*
 * Returns the shared dictionary's text for a key, or the key itself while the dictionary is null
 * or empty.
 */
using System.Collections.Generic;

namespace MySql.Data.MySqlClient.Properties {
    public class HandleTemplate {
        public static Dictionary<string, string> Texts = new Dictionary<string, string>();
        public static string GetText(string key) => Texts == null || Texts.Count <= 0 ? key : Texts[key];
    }
}
