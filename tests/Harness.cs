using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SolveLia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolveLia.Tests
{
    /// <summary>
    /// FormMain as Program creates it, shown on the tests' one UI thread (Run), with its private controls
    /// reached by name. run.sh test starts MariaDB with the solvelia_test database and the feed
    /// stand-in with the key test-key, serving the games file named by FEED_GAMES.
    /// </summary>
    class App : IDisposable
    {
        public const string DATABASE = "solvelia_test";
        public const string API_KEY = "test-key";
        public static readonly string Folder = Application.StartupPath;
        public static readonly string PreferencesFile = Path.Combine(Folder, "preferences.txt");
        public static readonly string LeaguesFile = Path.Combine(Folder, "leagues.txt");

        public readonly FormMain Form = new FormMain();

        public App()
        {
            Form.Show();
            WaitFor(() => !Get<Panel>("panelLoading").Visible);
        }

        public T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>
        /// The centre of a status light: Color.Green-ish or Color.Red-ish as the user sees it.
        /// </summary>
        public bool IsGreen(string pictureBox)
        {
            var light = (Bitmap)Get<PictureBox>(pictureBox).Image;
            var centre = light.GetPixel(light.Width / 2, light.Height / 2);
            Assert.NotEqual(0, centre.A);
            return centre.G > centre.R;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Form.Close();
        }

        /// <summary>
        /// Writes a whole preferences file, so no setting of an earlier test stays.
        /// </summary>
        public static void WritePreferences(bool enabled, string password = "solvelia", string apiKey = API_KEY)
        {
            File.WriteAllLines(PreferencesFile, new[]
            {
                "MySQLServer=localhost", "MySQLPort=3306", "DatabaseName=" + DATABASE, "MySQLUserid=solvelia",
                "MySQLPassword=" + password, "apiKey=" + apiKey, "clockInterval=5", "enabled=" + enabled,
                "onairTime=2000-01-01 06:30:00", "expiryTime=2000-01-01 03:15:00",
            });
        }

        public static void WaitFor(Func<bool> condition, int seconds = 40)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs a test on the one UI thread that all tests share: Mono's Windows Forms hands
        /// background work back to the thread that made the first control.
        /// </summary>
        public static void Run(Action test)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            m_uiWork.Add(() =>
            {
                try { test(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    done.Set();
                }
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static readonly BlockingCollection<Action> m_uiWork = StartUiThread();

        static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Does open, which shows a modal dialog, closes that dialog and returns the texts it
        /// held: its controls' texts and its string fields (a message box draws its own text).
        /// </summary>
        public static List<string> AnswerDialog(Action open)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                texts.Add(dialog.Text);
                texts.AddRange(AllControls(dialog).Select(control => control.Text));
                for (var type = dialog.GetType(); type != typeof(Form); type = type.BaseType)
                    texts.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(field => field.FieldType == typeof(string)).Select(field => (string)field.GetValue(dialog)));
                var accept = dialog.AcceptButton as Button;
                if (accept != null) accept.PerformClick(); else dialog.Close();
            };
            timer.Start();
            open();
            timer.Stop();
            Assert.NotEmpty(texts);
            return texts;
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }

    static class Db
    {
        const string CONNECTION = "server=localhost;port=3306;database=" + App.DATABASE + ";user id=solvelia;password=solvelia";

        public static List<object[]> Rows(string sql)
        {
            var rows = new List<object[]>();
            using (var conn = new MySqlConnection(CONNECTION))
            using (var command = new MySqlCommand(sql, conn))
            {
                conn.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public static void Execute(string sql)
        {
            using (var conn = new MySqlConnection(CONNECTION))
            using (var command = new MySqlCommand(sql, conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
        }

        public static void Reset()
        {
            foreach (var table in new[] { "league", "team", "score", "agentstatus" })
                Execute("TRUNCATE TABLE " + table);
        }

        /// <summary>
        /// The heartbeat row: active and message.
        /// </summary>
        public static Tuple<bool, string> Beat()
        {
            var row = Rows("SELECT active, message FROM agentstatus").Single();
            return Tuple.Create(Convert.ToBoolean(row[0]), (string)row[1]);
        }
    }
}
