using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SolveLia
{
    /// <summary>
    /// The settings of the Setup tab and the Enabled light, kept as "name=value" lines in
    /// preferences.txt beside leagues.txt. A missing file or line keeps the default below.
    /// </summary>
    public static class Globals
    {
        const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public static string                            MySQLServer = "localhost";
        public static string                            MySQLPort = "3306";
        public static string                            DatabaseName = string.Empty;
        public static string                            MySQLUserid = string.Empty;
        public static string                            MySQLPassword = string.Empty;
        public static string                            apiKey = string.Empty;
        /// <summary>
        /// Minutes between feed reads; the Setup tab takes 2 to 60.
        /// </summary>
        public static int                               clockInterval = 5;
        public static bool                              enabled;
        public static DateTime                          onairTime = DateTime.Today;
        public static DateTime                          expiryTime = DateTime.Today;

        static readonly string m_preferencesFilename = Path.Combine(Application.StartupPath, "preferences.txt");

        public static void ReadPreferences()
        {
            if (!File.Exists(m_preferencesFilename))
                return;

            var values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(m_preferencesFilename))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    values[line.Substring(0, split).Trim()] = line.Substring(split + 1);
            }

            string value;
            int interval;
            bool isEnabled;
            if (values.TryGetValue("MySQLServer", out value)) MySQLServer = value;
            if (values.TryGetValue("MySQLPort", out value)) MySQLPort = value;
            if (values.TryGetValue("DatabaseName", out value)) DatabaseName = value;
            if (values.TryGetValue("MySQLUserid", out value)) MySQLUserid = value;
            if (values.TryGetValue("MySQLPassword", out value)) MySQLPassword = value;
            if (values.TryGetValue("apiKey", out value)) apiKey = value;
            if (values.TryGetValue("clockInterval", out value) && int.TryParse(value, out interval)) clockInterval = interval;
            if (values.TryGetValue("enabled", out value) && bool.TryParse(value, out isEnabled)) enabled = isEnabled;
            if (values.TryGetValue("onairTime", out value)) onairTime = ParseTime(value, onairTime);
            if (values.TryGetValue("expiryTime", out value)) expiryTime = ParseTime(value, expiryTime);
        }

        public static void WritePreferences()
        {
            File.WriteAllLines(m_preferencesFilename, new[]
            {
                "MySQLServer=" + MySQLServer,
                "MySQLPort=" + MySQLPort,
                "DatabaseName=" + DatabaseName,
                "MySQLUserid=" + MySQLUserid,
                "MySQLPassword=" + MySQLPassword,
                "apiKey=" + apiKey,
                "clockInterval=" + clockInterval,
                "enabled=" + enabled,
                "onairTime=" + onairTime.ToString(DATE_FORMAT, CultureInfo.InvariantCulture),
                "expiryTime=" + expiryTime.ToString(DATE_FORMAT, CultureInfo.InvariantCulture),
            });
        }

        static DateTime ParseTime(string value, DateTime fallback)
        {
            DateTime time;
            return DateTime.TryParseExact(value, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : fallback;
        }
    }
}
