using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolveLia.Tests
{
    /// <summary>
    /// Read Now through FormMain against the feed stand-in (stubs/feed_server.py) and MariaDB.
    /// </summary>
    public class ReadFeedTests
    {
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        public ReadFeedTests()
        {
            Db.Reset();
            File.Delete(App.LeaguesFile);
        }

        static string Game(int id, string visitor, string home, bool started, bool final, int period = 1, int shootout = 0,
            int visitorGoals = 0, int homeGoals = 0, string scheduleTime = "19:00:00", string league = "lhjmq")
        {
            return string.Format("{{\"league\": \"{0}\", \"date\": \"{1}\", \"game_id\": {2}, \"visiting_team_code\": \"{3}\", \"home_team_code\": \"{4}\", " +
                "\"visiting_team_name\": \"Ville {3}, Les {3}\", \"home_team_name\": \"Ville {4}, Les {4}\", \"visiting_team_city\": \"Ville {3}\", \"home_team_city\": \"Ville {4}\", " +
                "\"started\": {5}, \"final\": {6}, \"shootout\": {7}, \"visiting_goal_count\": {8}, \"home_goal_count\": {9}, \"period\": {10}, \"schedule_time\": \"{11}\"}}",
                league, Today, id, visitor, home, started ? "true" : "false", final ? "true" : "false", shootout, visitorGoals, homeGoals, period, scheduleTime);
        }

        static void Feed(params string[] games)
        {
            File.WriteAllText(Environment.GetEnvironmentVariable("FEED_GAMES"), "[" + string.Join(",", games) + "]");
        }

        static App Start(params string[] leagues)
        {
            var app = new App();
            var grid = app.Get<DataGridView>("gridLeagues");
            for (int i = 0; i < leagues.Length; ++i)
            {
                var parts = leagues[i].Split('|');
                for (int column = 0; column < 3; ++column)
                    grid[column, i].Value = parts[column];
            }
            return app;
        }

        static string ReadNow(App app)
        {
            var status = app.Get<TextBox>("textBoxStatus");
            app.Get<Button>("buttonReadNow").PerformClick();
            App.WaitFor(() => status.Text.Length > 0 && !status.Text.Contains("Reading SolveLia Feed"));
            return status.Text;
        }

        static Dictionary<int, object[]> Scores()
        {
            return Db.Rows("SELECT datafeedID, gamestate, status, hscore, vscore FROM score").ToDictionary(row => Convert.ToInt32(row[0]));
        }

        [Fact]
        public void ReadNow_WritesLeagueTeamsAndScoresAndRestartsTheCountdown()
        {
            App.WritePreferences(enabled: true);
            Feed(Game(11, "mon", "que", started: true, final: false, period: 2, visitorGoals: 2, homeGoals: 1));
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                {
                    Assert.EndsWith("Feed read successfully.", ReadNow(app));
                    Assert.True(app.Get<Timer>("timerDatafeed").Enabled);
                    Assert.Equal(Tuple.Create(true, "Feed read successfully."), Db.Beat());
                }
            });

            var league = Db.Rows("SELECT ID, code, name, datafeedChar FROM league").Single();
            Assert.Equal(new object[] { "QMJ", "Ligue junior", "QMJ" }, league.Skip(1));
            var teams = Db.Rows("SELECT code, name, location, datafeedChar, leagueID FROM team ORDER BY code");
            Assert.Equal(new object[] { "MON", "Les mon", "Ville mon", "MON", league[0] }, teams[0]);
            Assert.Equal(new object[] { "QUE", "Les que", "Ville que", "QUE", league[0] }, teams[1]);

            var score = Db.Rows("SELECT gamestate, status, hscore, vscore, output, source, manual, gamestart, onairstart, expires FROM score").Single();
            Assert.Equal(new object[] { "In-Progress", "2e", "1", "2", true, "SolveLia", false }, score.Take(7));
            Assert.Equal(DateTime.Today.AddHours(19), score[7]);
            Assert.Equal(DateTime.Today.Add(new TimeSpan(6, 30, 0)), score[8]);
            Assert.Equal(DateTime.Today.AddDays(1).Add(new TimeSpan(3, 15, 0)), score[9]);
        }

        [Fact]
        public void ReadNow_WritesTheStatusOfEachState()
        {
            App.WritePreferences(enabled: true);
            Feed(Game(1, "a", "b", started: false, final: false),
                Game(2, "a", "b", started: true, final: false, period: 1),
                Game(3, "a", "b", started: true, final: false, period: 3),
                Game(4, "a", "b", started: true, final: false, period: 4),
                Game(5, "a", "b", started: true, final: false, period: 5),
                Game(6, "a", "b", started: true, final: false, period: 4, shootout: 1),
                Game(7, "a", "b", started: true, final: true, period: 3),
                Game(8, "a", "b", started: true, final: true, period: 4),
                Game(9, "a", "b", started: true, final: true, period: 5),
                Game(10, "a", "b", started: true, final: true, period: 4, shootout: 1));
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                    Assert.EndsWith("Feed read successfully.", ReadNow(app));
            });

            var scores = Scores();
            Assert.Equal(new object[] { "Pregame", "Pregame", "", "" }, scores[1].Skip(1));
            Assert.Equal(new[] { "1er", "3e", "P", "2P", "Fusillade" }, new[] { 2, 3, 4, 5, 6 }.Select(id => scores[id][2]));
            Assert.All(new[] { 2, 3, 4, 5, 6 }, id => Assert.Equal("In-Progress", scores[id][1]));
            Assert.Equal(new[] { "Final", "Final(P)", "Final(2P)", "Final(F)" }, new[] { 7, 8, 9, 10 }.Select(id => scores[id][2]));
            Assert.All(new[] { 7, 8, 9, 10 }, id => Assert.Equal("Final", scores[id][1]));
        }

        [Fact]
        public void ReadNow_FindsTheLeagueTeamsAndGamesAgainAfterARestart()
        {
            App.WritePreferences(enabled: true);
            Feed(Game(1, "a", "b", started: false, final: false));
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                    ReadNow(app);
            });

            Feed(Game(1, "a", "b", started: true, final: false, homeGoals: 1), Game(2, "c", "a", started: false, final: false));
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                    Assert.EndsWith("Feed read successfully.", ReadNow(app));
            });

            Assert.Single(Db.Rows("SELECT * FROM league"));
            Assert.Equal(3, Db.Rows("SELECT * FROM team").Count);
            var scores = Scores();
            Assert.Equal(2, scores.Count);
            Assert.Equal(new object[] { "In-Progress", "1er", "1", "0" }, scores[1].Skip(1));
        }

        [Fact]
        public void ReadNow_UpdatesInProgressGamesEveryReadFinalOnesOnceAndManualOnesNever()
        {
            App.WritePreferences(enabled: true);
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                {
                    Feed(Game(1, "a", "b", started: true, final: false, homeGoals: 1),
                        Game(2, "c", "d", started: true, final: true, period: 3, homeGoals: 3, visitorGoals: 2),
                        Game(3, "e", "f", started: true, final: false));
                    ReadNow(app);
                    Db.Execute("UPDATE score SET hscore='9' WHERE datafeedID=2");
                    Db.Execute("UPDATE score SET manual=1 WHERE datafeedID=3");

                    Feed(Game(1, "a", "b", started: true, final: false, period: 2, homeGoals: 2),
                        Game(2, "c", "d", started: true, final: true, period: 3, homeGoals: 4, visitorGoals: 2),
                        Game(3, "e", "f", started: true, final: true, period: 3, homeGoals: 5, visitorGoals: 5));
                    Assert.EndsWith("Feed read successfully.", ReadNow(app));
                }
            });

            var scores = Scores();
            Assert.Equal(new object[] { "In-Progress", "2e", "2", "0" }, scores[1].Skip(1));
            Assert.Equal(new object[] { "Final", "Final", "9", "2" }, scores[2].Skip(1));
            Assert.Equal(new object[] { "In-Progress", "1er", "0", "0" }, scores[3].Skip(1));
        }

        [Fact]
        public void ReadNow_SkipsIncompleteGridRowsAndGamesWithoutATime()
        {
            App.WritePreferences(enabled: true);
            Feed(Game(1, "a", "b", started: false, final: false),
                Game(2, "c", "d", started: false, final: false, league: "whl"),
                Game(3, "e", "f", started: false, final: false, league: "whl", scheduleTime: "TBA"),
                Game(4, "g", "h", started: false, final: false, league: ""));
            App.Run(() =>
            {
                using (var app = Start("lhjmq||Ligue junior", "|OHL|Ontario", "whl|WHL|"))
                    Assert.EndsWith("Feed read successfully.", ReadNow(app));
            });

            Assert.Equal(new object[] { "WHL", "WHL" }, Db.Rows("SELECT code, name FROM league").Single());
            Assert.Equal(new[] { 2 }, Scores().Keys);
        }

        [Fact]
        public void ReadNow_WithAWrongApiKey_ShowsTheErrorAndBeatsInactive()
        {
            App.WritePreferences(enabled: true, apiKey: "wrong-key");
            Feed(Game(1, "a", "b", started: false, final: false));
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                    Assert.Contains("403", ReadNow(app));
            });

            Assert.Empty(Db.Rows("SELECT * FROM score"));
            Assert.False(Db.Beat().Item1);
        }

        [Fact]
        public void ReadNow_WhenTheDatabaseIsUnreachable_ShowsTheErrorAndBeatsInactive()
        {
            App.WritePreferences(enabled: true);
            Feed(Game(1, "a", "b", started: false, final: false));
            App.Run(() =>
            {
                using (var app = Start("lhjmq|QMJ|Ligue junior"))
                {
                    app.Get<TextBox>("textBoxMysqlPort").Text = "1";
                    Assert.EndsWith("Could not connect to the database", ReadNow(app));
                    Assert.Equal(Tuple.Create(false, "Could not connect to the database"), Db.Beat());
                }
            });

            Assert.Empty(Db.Rows("SELECT * FROM score"));
        }
    }
}
