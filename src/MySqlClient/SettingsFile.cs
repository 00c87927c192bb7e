namespace MySql.Data.MySqlClient
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// The settings: one key=value a line; lines starting with # are comments.
    /// </summary>
    public class SettingsFile
    {
        public Dictionary<string, string> Values = new Dictionary<string, string>();

        public SettingsFile(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                int split = text.IndexOf('=');
                if (text.Length == 0 || text.StartsWith("#") || split < 1)
                    continue;
                this.Values[text.Substring(0, split).Trim()] = text.Substring(split + 1).Trim();
            }
        }

        /// <summary>
        /// The settings file: the one that SERVER_SETTINGS names, else settings.ini in the working
        /// folder, else the one beside the program.
        /// </summary>
        public static string Locate()
        {
            string path = Environment.GetEnvironmentVariable("SERVER_SETTINGS");
            if (!string.IsNullOrEmpty(path))
                return path;
            if (File.Exists("settings.ini"))
                return "settings.ini";
            return Path.Combine(AppContext.BaseDirectory, "settings.ini");
        }

        public string ConnectionString()
        {
            return "Server=" + this.Values["db.host"] + ";Port=" + this.Values["db.port"] + ";Database=" + this.Values["db.name"] + ";Uid=" + this.Values["db.user"] + ";Pwd=" + this.Values["db.password"] + ";SslMode=None;AllowUserVariables=True";
        }
    }
}
