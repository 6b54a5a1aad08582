using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BLSoft
{
    public enum ErrorLogType
    {
        Information,
        Exception
    }

    /// <summary>
    /// One log file a day, Logs\yyyy-MM-dd.log beside the exe, one timed line an entry. The feed
    /// worker logs from its own thread, so writes are locked.
    /// </summary>
    public static class ErrorLog
    {
        const string DAY_FORMAT = "yyyy-MM-dd";

        static readonly string m_folder = Path.Combine(Application.StartupPath, "Logs");
        static readonly object m_locker = new object();

        static string LogFilename(DateTime day)
        {
            return Path.Combine(m_folder, day.ToString(DAY_FORMAT, CultureInfo.InvariantCulture) + ".log");
        }

        public static void Log(string message)
        {
            Log(ErrorLogType.Information, message);
        }

        public static void Log(ErrorLogType type, string message)
        {
            lock (m_locker)
            {
                Directory.CreateDirectory(m_folder);
                File.AppendAllText(LogFilename(DateTime.Now), string.Format("{0:HH:mm:ss}  {1}  {2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }

        /// <summary>
        /// Deletes the daily files of the days before the date of before.
        /// </summary>
        public static void FlushOldLogs(DateTime before)
        {
            lock (m_locker)
            {
                if (!Directory.Exists(m_folder))
                    return;

                foreach (string filename in Directory.GetFiles(m_folder, "*.log"))
                {
                    DateTime day;
                    if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(filename), DAY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out day) && day < before.Date)
                        File.Delete(filename);
                }
            }
        }

        public static void ShowCurrentLog()
        {
            string filename = LogFilename(DateTime.Now);
            string text;
            lock (m_locker)
                text = File.Exists(filename) ? File.ReadAllText(filename) : "No entries today.";

            using (var form = new Form())
            {
                form.Text = Path.GetFileName(filename);
                form.ClientSize = new Size(600, 400);
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = text });
                form.ShowDialog();
            }
        }
    }
}
