using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLSoft;
using ReaderUtils;
using Xunit;

namespace SolveLia.Tests
{
    public class FormMainTests
    {
        public FormMainTests()
        {
            Db.Reset();
            File.Delete(App.LeaguesFile);
        }

        [Fact]
        public void Start_ConnectsShowsTheLightsAndBeats()
        {
            App.WritePreferences(enabled: true);
            App.Run(() =>
            {
                using (var app = new App())
                {
                    Assert.True(app.IsGreen("pictureBoxDBStatus"));
                    Assert.True(app.IsGreen("pictureBoxEnabled"));
                    Assert.True(app.Get<Button>("buttonReadNow").Enabled);
                    Assert.Equal(Tuple.Create(true, "Application Launched"), Db.Beat());
                }
            });
        }

        [Fact]
        public void Start_WithAWrongPassword_ShowsRedAndWritesNoBeat()
        {
            App.WritePreferences(enabled: true, password: "wrong");
            App.Run(() =>
            {
                using (var app = new App())
                {
                    Assert.False(app.IsGreen("pictureBoxDBStatus"));
                    Assert.False(app.Get<Button>("buttonReadNow").Enabled);
                    Assert.False(app.Get<Timer>("timerDatafeed").Enabled);
                    Assert.Empty(Db.Rows("SELECT * FROM agentstatus"));
                }
            });
        }

        [Fact]
        public void SetupTab_TestConnection_ReportsAndKeepsTheSettingsAcrossARestart()
        {
            App.WritePreferences(enabled: false, password: "wrong");
            App.Run(() =>
            {
                using (var app = new App())
                {
                    app.Get<TabControl>("tabControl").SelectedIndex = 1;
                    var test = app.Get<Button>("buttonTestDBConnect");
                    Assert.Contains("Could not connect to database.", App.AnswerDialog(test.PerformClick));
                    Assert.False(app.IsGreen("pictureBoxDBStatus"));

                    app.Get<TextBox>("textBoxMysqlPassword").Text = "solvelia";
                    app.Get<TextBox>("textBoxAPIKey").Text = "key-42";
                    app.Get<NumericUpDown>("numericUpDownDatafeedInterval").Value = 7;
                    app.Get<DateTimePicker>("dateTimeOnair").Value = new DateTime(2001, 2, 3, 8, 45, 0);
                    app.Get<DateTimePicker>("dateTimeExpiry").Value = new DateTime(2001, 2, 3, 4, 5, 6);
                    Assert.Contains("Successful connection to database.", App.AnswerDialog(test.PerformClick));
                    Assert.True(app.IsGreen("pictureBoxDBStatus"));
                    Assert.Equal("7:00", app.Get<TextBox>("textBoxClock").Text);
                }
                using (var app = new App())
                {
                    Assert.True(app.IsGreen("pictureBoxDBStatus"));
                    Assert.Equal("solvelia", app.Get<TextBox>("textBoxMysqlPassword").Text);
                    Assert.Equal("key-42", app.Get<TextBox>("textBoxAPIKey").Text);
                    Assert.Equal(7, app.Get<NumericUpDown>("numericUpDownDatafeedInterval").Value);
                    Assert.Equal(new TimeSpan(8, 45, 0), app.Get<DateTimePicker>("dateTimeOnair").Value.TimeOfDay);
                    Assert.Equal(new TimeSpan(4, 5, 6), app.Get<DateTimePicker>("dateTimeExpiry").Value.TimeOfDay);
                }
            });
        }

        [Fact]
        public void LeaguesTab_IsSavedOnLeavingTheTabAndLoadedAtStart()
        {
            App.WritePreferences(enabled: false);
            App.Run(() =>
            {
                using (var app = new App())
                {
                    var tabs = app.Get<TabControl>("tabControl");
                    var grid = app.Get<DataGridView>("gridLeagues");
                    tabs.SelectedIndex = 2;
                    grid[0, 0].Value = "lhjmq";
                    grid[1, 0].Value = "QMJ";
                    grid[2, 0].Value = "Ligue junior";
                    grid[0, 19].Value = "ohl";
                    tabs.SelectedIndex = 0;
                    Assert.Equal(20, File.ReadAllLines(App.LeaguesFile).Length);
                    Assert.Equal("lhjmq|QMJ|Ligue junior", File.ReadAllLines(App.LeaguesFile)[0]);
                }
                using (var app = new App())
                {
                    var grid = app.Get<DataGridView>("gridLeagues");
                    Assert.Equal(20, grid.Rows.Count);
                    Assert.Equal("QMJ", grid[1, 0].Value);
                    Assert.Equal("ohl", grid[0, 19].Value);
                    Assert.Equal(string.Empty, grid[0, 1].Value);
                }
            });
        }

        [Fact]
        public void EnabledLight_StartsAndStopsTheCountdown()
        {
            App.WritePreferences(enabled: false);
            App.Run(() =>
            {
                using (var app = new App())
                {
                    var light = app.Get<PictureBox>("pictureBoxEnabled");
                    var readNow = app.Get<Button>("buttonReadNow");
                    var clock = app.Get<TextBox>("textBoxClock");
                    Action clickLight = () => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(light, new object[] { EventArgs.Empty });
                    Assert.False(readNow.Enabled);

                    clickLight();
                    Assert.True(app.IsGreen("pictureBoxEnabled"));
                    Assert.True(readNow.Enabled);
                    Assert.Equal(Tuple.Create(true, "Datafeed Active"), Db.Beat());
                    App.WaitFor(() => clock.Text == "4:59", 5);

                    clickLight();
                    Assert.False(app.IsGreen("pictureBoxEnabled"));
                    Assert.False(readNow.Enabled);
                    Assert.False(app.Get<Timer>("timerDatafeed").Enabled);
                    Assert.Equal(Tuple.Create(false, "Datafeed Inactive"), Db.Beat());
                }
            });
        }

        [Fact]
        public void HeartbeatTimer_BeatsEveryMinute()
        {
            App.WritePreferences(enabled: false);
            App.Run(() =>
            {
                using (var app = new App())
                {
                    var timer = app.Get<Timer>("timerHeartbeat");
                    Assert.True(timer.Enabled);
                    Assert.Equal(60000, timer.Interval);
                    typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
                    Assert.Equal(Tuple.Create(true, "Active"), Db.Beat());
                }
            });
        }

        [Fact]
        public void HelpMenu_ShowsTodaysLogAndTheAboutBox()
        {
            App.WritePreferences(enabled: false);
            App.Run(() =>
            {
                using (var app = new App())
                {
                    var log = App.AnswerDialog(app.Get<ToolStripMenuItem>("readTodaysLogToolStripMenuItem").PerformClick);
                    Assert.Contains(log, text => text.Contains("Application Launched"));

                    var about = App.AnswerDialog(app.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick);
                    Assert.Contains(about, text => text.Contains("SolveLia Reader") && text.Contains("Version 1.0.0"));
                }
            });
        }

        [Fact]
        public void FileExit_SavesLeaguesAndPreferencesAndBeatsClosed()
        {
            App.WritePreferences(enabled: true);
            App.Run(() =>
            {
                var app = new App();
                app.Get<DataGridView>("gridLeagues")[0, 0].Value = "ohl";
                app.Get<TextBox>("textBoxAPIKey").Text = "key-exit";
                app.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.True(app.Form.IsDisposed);
                Assert.Equal("ohl||", File.ReadAllLines(App.LeaguesFile)[0]);
                Assert.Contains("apiKey=key-exit", File.ReadAllLines(App.PreferencesFile));
                Assert.Equal(Tuple.Create(false, "Application Closed"), Db.Beat());
            });
        }

        [Fact]
        public void ErrorLog_FlushOldLogs_DeletesOnlyDailyFilesBeforeTheDate()
        {
            ErrorLog.Log("today");
            var logs = Path.Combine(App.Folder, "Logs");
            File.WriteAllText(Path.Combine(logs, "2000-01-01.log"), "old");
            File.WriteAllText(Path.Combine(logs, DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + ".log"), "kept");
            File.WriteAllText(Path.Combine(logs, "notes.log"), "kept");
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
            var left = Directory.GetFiles(logs).Select(Path.GetFileName).ToList();
            Assert.DoesNotContain("2000-01-01.log", left);
            Assert.Contains(DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + ".log", left);
            Assert.Contains("notes.log", left);
            Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd") + ".log", left);
        }

        [Fact]
        public void AgentStatus_AFailedBeatIsLoggedNotThrown()
        {
            new AgentStatus("localhost", 3306, App.DATABASE, "solvelia", "wrong").HeartBeat(true, "Active", 5);
            var today = Path.Combine(App.Folder, "Logs", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Assert.Contains("Heartbeat failed", File.ReadAllText(today));
            Assert.Empty(Db.Rows("SELECT * FROM agentstatus"));
        }
    }
}
