/*
 * Polls a scores feed over HTTP once per countdown for each league listed in a 20-row grid, and
 * writes the games into a MySQL database. A one-second UI timer counts down; at zero it copies the
 * grid into m_leagues and starts a BackgroundWorker that runs ReadFeed. ReadFeed creates league,
 * team and score rows as needed and caches game IDs in m_dictGames. On completion the worker's
 * result and error text go to the status box and a heartbeat, and the countdown restarts. Reads
 * run only while both m_dbOK and Globals.enabled are true; the loading worker sets the first and
 * the Enabled icon toggles the second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using BLSoft;
using System.Threading;
using ReaderUtils;
using System.IO;

namespace SolveLia
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Format slots: {0} is the API key, {1} is a league's datafeedCode, and {2}-{4} are
        /// today's year, month and day, with month and day zero-padded so month 3 becomes "03".
        /// </summary>
        const string QUERY_URL = "http://cluster.leaguestat.com/feed/index.php?feed=chlpremium&key={0}&client_code={1}&date={2}-{3:00}-{4:00}&sub=games";
        const string DATA_SOURCE = "SolveLia";
        /// <summary>
        /// The league grid always holds exactly this many rows, and ReadLeagues, WriteLeagues and
        /// the timer tick all index rows 0 to MAX_LEAGUES-1.
        /// </summary>
        const int MAX_LEAGUES = 20;

        /// <summary>
        /// Pipe-separated league file kept next to the executable; it is read once at load and
        /// rewritten on close and when the user leaves the Leagues tab.
        /// </summary>
        public string                                   m_leaguesFilename = string.Format("{0}\\leagues.txt", Application.StartupPath);                

        #region form variables
        /// <summary>
        /// Starts as a parameterless instance; ToggleDBStatus replaces it with one built from the
        /// MySQL settings after a good connection, and with a new parameterless one after a failed
        /// connection.
        /// </summary>
        AgentStatus                                     m_agentStatus = new AgentStatus();
        /// <summary>
        /// Set while Load copies preferences into controls, so the ValueChanged and TextChanged
        /// handlers that check it do not write the same values back or save preferences.
        /// </summary>
        bool                                            m_ignoreEvents;
        /// <summary>
        /// Last result of a connection attempt on the second connection; together with
        /// Globals.enabled it decides whether the countdown runs and Read Now is enabled.
        /// </summary>
        bool                                            m_dbOK;
        /// <summary>
        /// m_dbConn and m_dbCommand serve only the datafeed worker; DBInit rebuilds the connection
        /// before each read.
        /// </summary>
        MySqlConnection                                 m_dbConn;
        /// <summary>
        /// m_dbConn2 and m_dbCommand2 are used only for connection checks, by the loading worker
        /// and the Test Connection button, so those checks never touch the feed worker's
        /// connection.
        /// </summary>
        MySqlConnection                                 m_dbConn2;
        MySqlCommand                                    m_dbCommand;
        MySqlCommand                                    m_dbCommand2;
        /// <summary>
        /// Shared between the UI thread and the feed worker: the tick clears it before starting a
        /// read, ReadFeed and DoWork set it on failure, and RunWorkerCompleted treats empty as
        /// success.
        /// </summary>
        string                                          m_errMsg = string.Empty;
        /// <summary>
        /// Tab index seen before the latest tab change, so the handler can tell when the user
        /// leaves the Leagues tab (index 2).
        /// </summary>
        int                                             m_currentTabIndex;
        /// <summary>
        /// Seconds left before the next feed read; the setter also redraws the countdown as
        /// minutes:seconds, so 300 shows "5:00" and 65 shows "1:05". It touches a control, so it is
        /// set only from UI-thread code.
        /// </summary>
        int clockSeconds 
        {
            get { return m_clockSeconds; }
            set
            {
                m_clockSeconds = value;
                textBoxClock.Text = string.Format("{0}:{1:00}", m_clockSeconds / 60, m_clockSeconds % 60);
            }
        }
        /// <summary>
        /// Backing field; Read Now writes it directly to 1 so the next tick's decrement reaches 0
        /// at once.
        /// </summary>
        private int m_clockSeconds =                        300;
        #endregion
        /// <summary>
        /// datafeedCode fills client_code in the feed query; stCode is matched to
        /// league.datafeedChar and used as league.code; stName names a newly inserted league.
        /// </summary>
        public class League
        {
            public string                               datafeedCode = string.Empty;
            public string                               stCode = string.Empty;
            public string                               stName = string.Empty;
        }
        List<League>                                    m_leagues = new List<League>();

        /// <summary>
        /// Cache entry for one score row: id is the score table ID, added is when it entered the
        /// cache and state is the last gameState written or read.
        /// </summary>
        public class Game
        {
            public int                                  id;
            public DateTime                             added;
            public string                               state = string.Empty;
        }
        /// <summary>
        /// Keyed by the feed's game_id (the score table's datafeedID column); it survives between
        /// reads, so a known game is updated instead of inserted again.
        /// </summary>
        Dictionary<int, Game>                           m_dictGames = new Dictionary<int, Game>();

        private readonly object                         locker = new object();

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prunes logs older than 30 days, loads preferences before copying them into the controls,
        /// fills the grid from the league file and then starts the loading worker to test the
        /// database off the UI thread.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
            ErrorLog.Log("Application Launched");

            //  about menu
            aboutToolStripMenuItem.Text += string.Format(" {0}...", Application.ProductName);

            //  read preferences file
            Globals.ReadPreferences();
            
            //  set user interface
            m_ignoreEvents = true;
            // m_ignoreEvents is true here, so these assignments raise ValueChanged without saving
            // preferences again.
            dateTimeExpiry.Value = Globals.expiryTime;
            dateTimeOnair.Value = Globals.onairTime;
            textBoxAPIKey.Text = Globals.apiKey;
            // Sets the countdown from the saved interval before the spinner is filled, because the
            // spinner's handler is muted here and would not do it.
            clockSeconds = Globals.clockInterval * 60;
            numericUpDownDatafeedInterval.Value = Globals.clockInterval;
            m_ignoreEvents = false;

            //  resizing for loading bitmap 
            panelLoading.Size = new System.Drawing.Size(512, 451);

            //  create MySQL Database objects 
            m_dbConn = new MySqlConnection();
            // Placeholder objects; DBInit and DBInit2 replace each connection and attach it to its
            // command before any use.
            m_dbCommand = new MySqlCommand();

            // The MySQL text boxes below have no m_ignoreEvents check, so filling them writes the
            // same values back into Globals.
            m_dbConn2 = new MySqlConnection();
            m_dbCommand2 = new MySqlCommand();

            //  initialize MySQL loging fields
            textBoxMysqlServer.Text = Globals.MySQLServer;
            textBoxMysqlDatabase.Text = Globals.DatabaseName;
            textBoxMysqlPort.Text = Globals.MySQLPort;
            textBoxMysqlUserid.Text = Globals.MySQLUserid;
            textBoxMysqlPassword.Text = Globals.MySQLPassword;

            //  read leauges 
            ReadLeagues();

            //  try to connect to the database
            bgWorkerLoading.RunWorkerAsync();
        }

        /// <summary>
        /// Sends a final inactive heartbeat, then saves the grid and the preferences, so edits made
        /// on the Leagues tab are kept even if the user never left that tab.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_agentStatus.HeartBeat(false, "Application Closed", Globals.clockInterval);

            WriteLeagues();
            Globals.WritePreferences();
        }

        /// <summary>
        /// Always creates MAX_LEAGUES empty rows first, so later code can index every row without a
        /// bounds check, even when the file is missing or short.
        /// </summary>
        void ReadLeagues()
        {
            gridLeagues.Rows.Add(MAX_LEAGUES);
            for (int i = 0; i < MAX_LEAGUES; ++i)
            {
                gridLeagues[0, i].Value = string.Empty;
                gridLeagues[1, i].Value = string.Empty;
                gridLeagues[2, i].Value = string.Empty;
            }

            // With no file the grid stays as 20 rows of empty strings.
            if (File.Exists(m_leaguesFilename))
            {
                //  parse input file lines
                string[] fileLines = File.ReadAllLines(m_leaguesFilename, System.Text.Encoding.Default);
                int lineIndex = 0;
                foreach (string s in fileLines)
                {
                    // Only lines that split into exactly three fields fill a row; "A|B|Name" fills
                    // the next row, while "A|B" is skipped without using a row.
                    string[] fileParts = s.Split('|');   
                    if (fileParts.Length == 3)
                    {
                        gridLeagues[0, lineIndex].Value = fileParts[0];
                        gridLeagues[1, lineIndex].Value = fileParts[1];
                        gridLeagues[2, lineIndex].Value = fileParts[2];
                        ++lineIndex;
                    }            

                    // Stops once 20 rows are filled, ignoring any further lines in the file.
                    if (lineIndex >= MAX_LEAGUES)
                        return;
                }
            }
        }

        /// <summary>
        /// Writes all MAX_LEAGUES rows in order, including empty rows, which become "||"; on
        /// reading these split into three empty fields and fill empty rows.
        /// </summary>
        void WriteLeagues()
        {
            var linesList = new List<string>();
            for (int i = 0; i < MAX_LEAGUES; ++i)
            {
                // Null cell values format as empty text, so a cell the user cleared is written as
                // an empty field.
                linesList.Add(string.Format("{0}|{1}|{2}", gridLeagues[0, i].Value, gridLeagues[1, i].Value, gridLeagues[2, i].Value));    
            }
            File.WriteAllLines(m_leaguesFilename, linesList.ToArray(), System.Text.Encoding.Default);
        }

        #region database connectivity
        /// <summary>
        /// Rebuilds the feed connection from the current Globals settings, so MySQL settings
        /// changed in the Setup tab apply from the next read; connect timeout is 30 seconds and
        /// command timeout 60 seconds.
        /// </summary>
        void DBInit()
        {
            string constring = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60",
                Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);
            m_dbConn = new MySqlConnection(constring);
            m_dbCommand.CommandType = CommandType.Text;
            m_dbCommand.Connection = m_dbConn;
        }

        /// <summary>
        /// Opens only when the connection is not already open, so repeated calls in one read are
        /// harmless; any failure is logged and reported as false.
        /// </summary>
        bool DBConnect()
        {
            try
            {
                if (m_dbConn.State != ConnectionState.Open)
                    m_dbConn.Open();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error connecting to the database: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the feed connection; failures are logged and returned as false instead of thrown.
        /// </summary>
        public bool DBDisconnect()
        {
            try
            {
                m_dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error disconnecting to the database: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same connection string as DBInit, but for the second connection and command used by the
        /// connection checks.
        /// </summary>
        void DBInit2()
        {
            string constring = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60",
                Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);
            m_dbConn2 = new MySqlConnection(constring);
            m_dbCommand2.CommandType = CommandType.Text;
            m_dbCommand2.Connection = m_dbConn2;
        }

        bool DBConnect2()
        {
            try
            {
                if (m_dbConn2.State != ConnectionState.Open)
                    m_dbConn2.Open();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error connecting to the database: " + ex.Message);
                return false;
            }
            return true;
        }

        public bool DBDisconnect2()
        {
            try
            {
                m_dbConn2.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error disconnecting to the database: " + ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Records the user's on/off choice, swaps the Enabled icon (image 0 on, 1 off) and reports
        /// the change; turning on restarts the countdown only when the database is also OK.
        /// </summary>
        void ToggleEnabledStatus(bool ok)
        {
            Globals.enabled = ok;
            if (ok)
            {
                pictureBoxEnabled.Image = imageListStatus.Images[0];

                // While the database is down, turning on only changes the flag and icon;
                // ToggleDBStatus(true) starts the timer later.
                if (m_dbOK)
                {
                    clockSeconds = Globals.clockInterval * 60;
                    timerDatafeed.Start();

                    m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.clockInterval);
                }
            }
            else
            {
                pictureBoxEnabled.Image = imageListStatus.Images[1];
                timerDatafeed.Stop();

                m_agentStatus.HeartBeat(false, "Datafeed Inactive", Globals.clockInterval);
            }

            buttonReadNow.Enabled = m_dbOK && Globals.enabled;
        }

        /// <summary>
        /// Applies the result of a connection check: on success it rebuilds the heartbeat reporter
        /// with the MySQL settings, shows the green icon and starts a full countdown if enabled; on
        /// failure it stops the countdown.
        /// </summary>
        void ToggleDBStatus(bool ok)
        {
            m_dbOK = ok; 
            if (ok)
            {
                int port = 3306;
                int.TryParse(Globals.MySQLPort, out port);
                // Heartbeats sent after a good connection go through this instance built from the
                // current MySQL settings.
                m_agentStatus = new AgentStatus(Globals.MySQLServer, port, Globals.DatabaseName, Globals.MySQLUserid, Globals.MySQLPassword);

                pictureBoxDBStatus.Image = imageListStatus.Images[0];

                if (Globals.enabled)
                {
                    clockSeconds = Globals.clockInterval * 60;
                    timerDatafeed.Start();
                }
            }
            else
            {
                // Swaps in a parameterless reporter when the database check fails.
                m_agentStatus = new AgentStatus();

                pictureBoxDBStatus.Image = imageListStatus.Images[1];
                timerDatafeed.Stop();
            }

            buttonReadNow.Enabled = m_dbOK && Globals.enabled;
        }

        #region user events
        /// <summary>
        /// Tests the current settings on the second connection, updates the database status from
        /// the result, closes the test connection and saves preferences whether or not it worked.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DBInit2();  
            if (!DBConnect2())
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");
                DBDisconnect2();
            }

            Globals.WritePreferences();
            this.Cursor = Cursors.Default;            
        }

        /// <summary>
        /// These five handlers copy each MySQL field into Globals on every keystroke; the next
        /// DBInit or DBInit2 builds its connection string from them.
        /// </summary>
        private void textBoxMysqlServer_TextChanged(object sender, EventArgs e)
        {
            Globals.MySQLServer = textBoxMysqlServer.Text;
        }

        private void textBoxMysqlDatabase_TextChanged(object sender, EventArgs e)
        {
            Globals.DatabaseName = textBoxMysqlDatabase.Text;
        }

        private void textBoxMysqlPort_TextChanged(object sender, EventArgs e)
        {
            Globals.MySQLPort = textBoxMysqlPort.Text;
        }

        private void textBoxMysqlUserid_TextChanged(object sender, EventArgs e)
        {
            Globals.MySQLUserid = textBoxMysqlUserid.Text;
        }

        private void textBoxMysqlPassword_TextChanged(object sender, EventArgs e)
        {
            Globals.MySQLPassword = textBoxMysqlPassword.Text;
        }
        #endregion

        #region datafeed 
        /// <summary>
        /// Runs every second (Interval 1000). When the countdown reaches 0 it stops the timer,
        /// disables Read Now, shows a reading message and, if no read is running, copies the grid
        /// into m_leagues and starts the feed worker.
        /// </summary>
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            //  decrement read clock
            --clockSeconds;

            //  if it is time to read, kick off background worker
            if (clockSeconds == 0)
            {
                // The timer stays stopped for the whole read; RunWorkerCompleted restarts it, so
                // reads never overlap through the timer.
                timerDatafeed.Stop();

                buttonReadNow.Enabled = false;
                m_errMsg = "Reading SolveLia Feed";
                textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);
                m_errMsg = string.Empty;

                //  read the leagues from the UI and start the background thread (if not already running)
                if (!bgWorkerDatafeed.IsBusy)
                {
                    // m_leagues is rebuilt on the UI thread before the worker starts, so ReadFeed
                    // works from a copy of the grid taken at that moment.
                    m_leagues.Clear();
                    for (int i = 0; i < MAX_LEAGUES; ++i)
                    {
                        string datafeedCode = (gridLeagues[0, i].Value == null) ? string.Empty : ((string)gridLeagues[0, i].Value).Trim();
                        string stCode = (gridLeagues[1, i].Value == null) ? string.Empty : ((string)gridLeagues[1, i].Value).Trim();
                        string stName = (gridLeagues[2, i].Value == null) ? string.Empty : ((string)gridLeagues[2, i].Value).Trim();
                        // Rows without both a datafeed code and a database league code are
                        // skipped; values are trimmed first, so a cell of spaces counts as empty.
                        if ((datafeedCode.Length == 0) || (stCode.Length == 0))
                            continue;
                        // The name is only used when a new league row is inserted; e.g. row ("X",
                        // "Y", "") gives stName "Y".
                        if (stName.Length == 0)
                            stName = stCode;

                        League league = new League();
                        league.datafeedCode = datafeedCode;
                        league.stCode = stCode;
                        league.stName = stName;
                        m_leagues.Add(league);
                    }

                    bgWorkerDatafeed.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the feed worker ends; empty m_errMsg counts as success, and
        /// a failure is both reported in the heartbeat and logged.
        /// </summary>
        private void backgroundWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the message is set here, so the status box shows the success text.
            if (m_errMsg.Length == 0)
            {
                m_errMsg = "Feed read successfully.";
                m_agentStatus.HeartBeat(true, m_errMsg, Globals.clockInterval);
            }
            else
            {
                m_agentStatus.HeartBeat(false, m_errMsg, Globals.clockInterval);
                ErrorLog.Log(m_errMsg);
            }

            //  update status text
            textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);

            //  restart datafeed clock
            if (m_dbOK && Globals.enabled)
            {
                // Restarts a full countdown only if the database is still OK and reading is still
                // enabled; otherwise the timer and Read Now stay off.
                clockSeconds = Globals.clockInterval * 60;
                timerDatafeed.Start();
                buttonReadNow.Enabled = true;
            }
        }

        /// <summary>
        /// Removes cache entries added more than two days ago; e.g. an entry added two days and one
        /// minute ago is dropped, while one added two days less a minute ago stays.
        /// </summary>
        void DeleteOldGames()
        {
            //  prune old games from the list
            var deleteList = new List<int>();
            foreach (var p in m_dictGames)
            {
                var game = p.Value;
                // Keys are gathered first and removed in a second loop, because removing from a
                // Dictionary while enumerating it throws.
                if (game.added < DateTime.Now.AddDays(-2))
                    deleteList.Add(p.Key);
            }
            foreach (var key in deleteList)
            {
                m_dictGames.Remove(key);
            }
        }

        /// <summary>
        /// Runs on the feed worker thread. For each league it loads that league's feed for today
        /// and writes every game with a parseable schedule time into the score table, creating
        /// league and team rows the first time an uncached game needs them. Errors are caught per
        /// league and leave the last message in m_errMsg.
        /// </summary>
        private void ReadFeed()
        {
            //  create MySQL Database objects 
            if (!DBConnect())
            {
                m_errMsg = "Could not connect to the database";
                return;
            }

            //  rehash status
            bool rehashNeeded = false;

            //  read input feed(s) - for each league
            int dbLeagueID;
            // Maps upper-case team codes to team IDs for the current league; it is refilled for
            // each league, so team lookups never cross leagues.
            Dictionary<string, int> dbTeamCodes;
            foreach (var league in m_leagues)
            {
                // An exception from the feed, from XML parsing or from the database ends this
                // league's remaining games but lets the next league run.
                try
                {
                    // -1 means this league's database ID is not looked up yet; the lookup happens
                    // only when the first uncached game appears.
                    dbLeagueID = -1;
                    dbTeamCodes = new Dictionary<string, int>();

                    //  read input feed
                    var queryUrl = string.Format(QUERY_URL, Globals.apiKey, league.datafeedCode, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    // XDocument.Load fetches and parses the feed over HTTP on this worker thread.
                    var doc = XDocument.Load(queryUrl);

                    //  Display onair / expire
                    var onAir = string.Format("{0}-{1:00}-{2:00} {3}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Globals.onairTime.Hour, Globals.onairTime.Minute, Globals.onairTime.Second);
                    // onAir is today's date with the configured on-air time of day and display is
                    // tomorrow's date with the expiry time of day; the hour is not zero-padded, so
                    // 9:05 gives "9:05:00".
                    var display = string.Format("{0}-{1:00}-{2:00} {3}:{4:00}:{5:00}", DateTime.Now.AddDays(1).Year, DateTime.Now.AddDays(1).Month, DateTime.Now.AddDays(1).Day, Globals.expiryTime.Hour, Globals.expiryTime.Minute, Globals.expiryTime.Second);
                    string startTime = string.Empty;

                    //  loop through games and update database
                    foreach (var gameNode in doc.Descendants("game"))
                    {
                        var outputStatus = string.Empty;
                        var gameState = string.Empty;

                        // XElement casts: an int or bool cast of a missing element throws and ends
                        // this league, a string cast gives null, and ToUpper on that null throws.
                        var gameDatafeedID = (int)gameNode.Element("game_id");
                        var vcode = ((string)gameNode.Element("visiting_team_code")).ToUpper();
                        var hcode = ((string)gameNode.Element("home_team_code")).ToUpper();

                        // Keeps only the text after the last ", ", so "Springfield, Hawks" becomes
                        // "Hawks"; a name without ", " is kept whole.
                        string gameVteam = (string)gameNode.Element("visiting_team_name");
                        if (gameVteam.Contains(", "))
                            gameVteam = gameVteam.Substring(gameVteam.LastIndexOf(", ") + 2);
                        string gameHteam = (string)gameNode.Element("home_team_name");
                        if (gameHteam.Contains(", "))
                            gameHteam = gameHteam.Substring(gameHteam.LastIndexOf(", ") + 2);

                        string vLocation = (string)gameNode.Element("visiting_team_city");
                        string hLocation = (string)gameNode.Element("home_team_city");

                        // The bool casts read XML boolean text ("true", "false", "1", "0"); a
                        // positive shootout count marks the game as decided by shootout.
                        bool started = ((bool)gameNode.Element("started"));
                        bool final = ((bool)gameNode.Element("final"));
                        bool overTime = ((int)gameNode.Element("shootout")) > 0;
                        string vscore = string.Empty;
                        string hscore = string.Empty;
                        int period = 1;
                        
                        // Scores and period are read only once a game has started or is final; a
                        // pregame game keeps empty scores and period 1.
                        if ((started) || (final))
                        {
                            vscore = (string)gameNode.Element("visiting_goal_count");
                            hscore = (string)gameNode.Element("home_goal_count");
                            period = (int)gameNode.Element("period");
                        }

                        // Status text examples: not started gives "Pregame"; final after a
                        // shootout "Final(F)", after period 4 "Final(P)", after period 5
                        // "Final(2P)", otherwise "Final".
                        if (!started)
                            outputStatus = gameState = "Pregame";
                        else if (final)
                        {
                            gameState = "Final";
                            outputStatus = "Final";
                            if (overTime)
                                outputStatus += "(F)";
                            else if (period > 3)
                                outputStatus += string.Format("({0}P)", period == 4 ? string.Empty : (period - 3).ToString());
                        }
                        else
                        {
                            // In progress: a shootout gives "Fusillade", periods 1 to 3 give
                            // "1er", "2e", "3e", period 4 gives "P" and period 5 gives "2P".
                            gameState = "In-Progress";
                            if (overTime)
                                outputStatus = "Fusillade";
                            else if (period <= 3)
                            {
                                outputStatus = string.Format("{0}e", period);
                                if (period == 1)
                                    outputStatus += "r";
                            }
                            else
                                outputStatus = string.Format("{0}P", period == 4 ? string.Empty : (period - 3).ToString());
                        }

                        //  get game time
                        DateTime gameTime = DateTime.Now;
                        // Games whose schedule_time does not parse are skipped: they are neither
                        // inserted nor updated. startTime takes only the time of day from the feed
                        // and puts it on today's date.
                        if (DateTime.TryParse((string)gameNode.Element("schedule_time"), out gameTime))
                        {
                            startTime = string.Format("{0}-{1:00}-{2:00} {3}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, gameTime.Hour, gameTime.Minute, gameTime.Second);

                            //  if game is in bug, update it
                            if (m_dictGames.ContainsKey(gameDatafeedID))
                            {
                                // A cached game is rewritten every read while in progress, but
                                // pregame and final games only when their state changes, which
                                // avoids repeating the same UPDATE.
                                if ((gameState == "In-Progress") || (m_dictGames[gameDatafeedID].state != gameState))
                                {
                                    // manual=0 leaves rows flagged manual untouched; the cached
                                    // state is still advanced, so such a row is not retried until
                                    // its state changes again.
                                    m_dbCommand.CommandText = "UPDATE score SET hscore=@hscore, vscore=@vscore, status=@status, gameState=@gameState WHERE ID=@id AND manual=0";
                                    m_dbCommand.Parameters.Clear();
                                    m_dbCommand.Parameters.AddWithValue("@hscore", hscore);
                                    m_dbCommand.Parameters.AddWithValue("@vscore", vscore);
                                    m_dbCommand.Parameters.AddWithValue("@status", outputStatus);
                                    m_dbCommand.Parameters.AddWithValue("@gameState", gameState);
                                    m_dbCommand.Parameters.AddWithValue("@id", m_dictGames[gameDatafeedID].id);
                                    m_dbCommand.ExecuteNonQuery();
                                    m_dictGames[gameDatafeedID].state = gameState;
                                }
                            }
                            else     //  need to add game to the bug, and possibly create league/teams
                            {
                                //  create league as necessary
                                if (dbLeagueID == -1)
                                {
                                    // Finds the league row whose datafeedChar equals the grid's
                                    // database code; when found, its teams and existing score rows
                                    // are loaded so no duplicates are inserted.
                                    m_dbCommand.CommandText = "SELECT ID FROM league WHERE datafeedChar=@code";
                                    m_dbCommand.Parameters.Clear();
                                    m_dbCommand.Parameters.AddWithValue("@code", league.stCode);
                                    MySqlDataReader readerRead = m_dbCommand.ExecuteReader();
                                    if (readerRead.HasRows)
                                    {
                                        readerRead.Read();
                                        dbLeagueID = readerRead.GetInt32(0);
                                        readerRead.Close();

                                        //  get team datafeed codes
                                        m_dbCommand.CommandText = string.Format("SELECT ID, datafeedChar FROM team WHERE leagueID={0}", dbLeagueID);
                                        // Loads existing teams of this league; rows with a null
                                        // datafeedChar are ignored, and on duplicate codes the
                                        // first row read wins.
                                        readerRead = m_dbCommand.ExecuteReader();
                                        if (readerRead.HasRows)
                                        {
                                            while (readerRead.Read())
                                            {
                                                // GetString runs only after the null check, since
                                                // reading a NULL column as a string throws.
                                                if (!readerRead.IsDBNull(1))
                                                {
                                                    string teamCode = readerRead.GetString(1);
                                                    if (!dbTeamCodes.ContainsKey(teamCode))
                                                        dbTeamCodes.Add(teamCode, readerRead.GetInt32(0));
                                                }
                                            }
                                        }
                                        readerRead.Close();

                                        //  get game datafeed codes
                                        m_dbCommand.CommandText = string.Format("SELECT ID, datafeedID, gamestate FROM score WHERE leagueID={0}", dbLeagueID);
                                        // Existing score rows with a datafeedID enter the cache
                                        // with added set to now, so a game inserted by an earlier
                                        // run is found below and updated instead of inserted
                                        // again.
                                        readerRead = m_dbCommand.ExecuteReader();
                                        if (readerRead.HasRows)
                                        {
                                            while (readerRead.Read())
                                            {
                                                if (!readerRead.IsDBNull(1))
                                                {
                                                    var key = readerRead.GetInt32(1);
                                                    // Cache entries already present are left as they
                                                    // are; the database state does not overwrite them.
                                                    if (!m_dictGames.ContainsKey(key))
                                                    {
                                                        Game game = new Game();
                                                        game.id = readerRead.GetInt32(0);
                                                        game.added = DateTime.Now;
                                                        game.state = readerRead.IsDBNull(2) ? string.Empty : readerRead.GetString(2);
                                                        m_dictGames.Add(key, game);
                                                    }
                                                }
                                            }
                                        }
                                        readerRead.Close();
                                    }
                                    else    //  add league
                                    {
                                        // The reader must be closed before the command runs
                                        // another statement on the same connection.
                                        readerRead.Close();
                                        // A new league stores the database code as both code and
                                        // datafeedChar, so the SELECT above finds it on later
                                        // runs.
                                        m_dbCommand.CommandText = "INSERT INTO league (code, name, datafeedChar) VALUES (@code, @name, @code)";
                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@code", league.stCode);
                                        m_dbCommand.Parameters.AddWithValue("@name", league.stName);
                                        m_dbCommand.ExecuteNonQuery();
                                        // LastInsertedId is a long; the cast assumes the ID fits
                                        // in an int.
                                        dbLeagueID = (int)m_dbCommand.LastInsertedId;
                                    }
                                }

                                //  add away team as necessary
                                if (!dbTeamCodes.ContainsKey(vcode))
                                {
                                    // New teams store the upper-cased feed code as both code and
                                    // datafeedChar and are added to dbTeamCodes at once, so the
                                    // score insert below can look up both team IDs.
                                    m_dbCommand.CommandText = "INSERT INTO team (code, name, location, datafeedChar, leagueID) VALUES (@code, @name, @location, @code, @leagueID)";
                                    m_dbCommand.Parameters.Clear();
                                    m_dbCommand.Parameters.AddWithValue("@code", vcode);
                                    m_dbCommand.Parameters.AddWithValue("@name", gameVteam);
                                    m_dbCommand.Parameters.AddWithValue("@location", vLocation);
                                    m_dbCommand.Parameters.AddWithValue("@leagueID", dbLeagueID);
                                    m_dbCommand.ExecuteNonQuery();
                                    dbTeamCodes.Add(vcode, (int)m_dbCommand.LastInsertedId);
                                }

                                //  add home team as necessary
                                if (!dbTeamCodes.ContainsKey(hcode))
                                {
                                    m_dbCommand.CommandText = "INSERT INTO team (code, name, location, datafeedChar, leagueID) VALUES (@code, @name, @location, @code, @leagueID)";
                                    m_dbCommand.Parameters.Clear();
                                    m_dbCommand.Parameters.AddWithValue("@code", hcode);
                                    m_dbCommand.Parameters.AddWithValue("@name", gameHteam);
                                    m_dbCommand.Parameters.AddWithValue("@location", hLocation);
                                    m_dbCommand.Parameters.AddWithValue("@leagueID", dbLeagueID);
                                    m_dbCommand.ExecuteNonQuery();
                                    dbTeamCodes.Add(hcode, (int)m_dbCommand.LastInsertedId);
                                }

                                //  if game is in db, update it
                                if (m_dictGames.ContainsKey(gameDatafeedID))
                                {
                                    // Checked again because loading the league above may have put
                                    // this game into the cache from an existing score row.
                                    if ((gameState == "In-Progress") || (m_dictGames[gameDatafeedID].state != gameState))
                                    {
                                        m_dbCommand.CommandText = "UPDATE score SET hscore=@hscore, vscore=@vscore, status=@status, gameState=@gameState WHERE ID=@id AND manual=0";
                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.Parameters.AddWithValue("@hscore", hscore);
                                        m_dbCommand.Parameters.AddWithValue("@vscore", vscore);
                                        m_dbCommand.Parameters.AddWithValue("@status", outputStatus);
                                        m_dbCommand.Parameters.AddWithValue("@gameState", gameState);
                                        m_dbCommand.Parameters.AddWithValue("@id", m_dictGames[gameDatafeedID].id);
                                        m_dbCommand.ExecuteNonQuery();
                                        m_dictGames[gameDatafeedID].state = gameState;
                                    }
                                }
                                else
                                {
                                    // New score rows get output=true, the on-air and expiry times
                                    // computed per league, the feed game_id as datafeedID and
                                    // DATA_SOURCE as source; empty scores are stored for pregame
                                    // games.
                                    m_dbCommand.CommandText = "INSERT INTO score (leagueID, hteamID, vteamID, gamestate, hscore, vscore, output, status, gamestart, expires, onairstart, datafeedID, source) VALUES (@leagueID, @hteamID, @vteamID, @gamestate, @hscore, @vscore, @output, @status, @gamestart, @expires, @onairstart, @datafeedID, @source)";
                                    m_dbCommand.Parameters.Clear();
                                    m_dbCommand.Parameters.AddWithValue("@leagueID", dbLeagueID);
                                    m_dbCommand.Parameters.AddWithValue("@hteamID", dbTeamCodes[hcode]);
                                    m_dbCommand.Parameters.AddWithValue("@vteamID", dbTeamCodes[vcode]);
                                    m_dbCommand.Parameters.AddWithValue("@gamestate", gameState);
                                    m_dbCommand.Parameters.AddWithValue("@hscore", hscore);
                                    m_dbCommand.Parameters.AddWithValue("@vscore", vscore);
                                    m_dbCommand.Parameters.AddWithValue("@output", true);
                                    m_dbCommand.Parameters.AddWithValue("@status", outputStatus);
                                    m_dbCommand.Parameters.AddWithValue("@gamestart", startTime);
                                    m_dbCommand.Parameters.AddWithValue("@expires", display);
                                    m_dbCommand.Parameters.AddWithValue("@onairstart", onAir);
                                    m_dbCommand.Parameters.AddWithValue("@datafeedID", gameDatafeedID);
                                    m_dbCommand.Parameters.AddWithValue("@source", DATA_SOURCE);
                                    m_dbCommand.ExecuteNonQuery();

                                    // Caching the new row means the next read updates it instead
                                    // of inserting again; a new cache entry is also the only thing
                                    // that triggers pruning after the loop.
                                    Game game = new Game();
                                    game.id = (int)m_dbCommand.LastInsertedId;
                                    game.added = DateTime.Now;
                                    game.state = gameState;
                                    m_dictGames.Add(gameDatafeedID, game);

                                    //  nudge delete old games rehash
                                    rehashNeeded = true;
                                }
                            }
                        }
                    }   //  foreach (var gameNode in doc.Descendants("game"))
                }
                catch (Exception ex)
                {
                    // Only the last failing league's message survives in m_errMsg, and any failure
                    // makes the whole read report as failed.
                    ErrorLog.Log(ErrorLogType.Exception, ex.Message);
                    m_errMsg = ex.Message;
                }
            }

            //  prune old games
            if (rehashNeeded)
                DeleteOldGames();

            //  close db connection
            DBDisconnect();
        }

        /// <summary>
        /// Rebuilds and opens the feed connection before ReadFeed; a failed open sets m_errMsg,
        /// which RunWorkerCompleted reports.
        /// </summary>
        private void backgroundWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            //  wrapper for feed read
            DBInit();
            if (DBConnect())
            {
                ReadFeed();
                DBDisconnect();
            }
            else
                m_errMsg = "Could not connect to the database";
        }

        /// <summary>
        /// Setting the backing field to 1 skips the clock redraw; the direct tick call then
        /// decrements to 0 and starts a read at once, and the handler ignores its null arguments.
        /// </summary>
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            m_clockSeconds = 1;
            timerDatafeed_Tick(null, null);
        }
        #endregion 

        #region loading events
        /// <summary>
        /// Runs off the UI thread at start-up so a slow or unreachable server, with its 30-second
        /// timeout, does not freeze the form; the result is read from the connection state
        /// afterwards.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            //  attempt to connect to the database
            DBInit2();
            DBConnect2();
        }

        /// <summary>
        /// Runs on the UI thread once the start-up connection attempt ends, then hides the loading
        /// panel either way.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_dbConn2.State == ConnectionState.Open)
            {
                // The enabled state is applied while m_dbOK is still false, so this call only sets
                // the icon; ToggleDBStatus(true) then starts the countdown if enabled and creates
                // the database-backed reporter used by the heartbeat below.
                ToggleEnabledStatus(Globals.enabled);
                ToggleDBStatus(true);

                m_agentStatus.HeartBeat(true, "Application Launched", Globals.clockInterval);

                DBDisconnect2();
            }
            else
            {
                ToggleDBStatus(false);
            }

            //  remove loading graphic
            panelLoading.Visible = false;
        }
        #endregion

        #region setup events
        /// <summary>
        /// The spinner allows 2 to 60 minutes; a change resets the countdown at once, e.g. 10 gives
        /// 600 seconds shown as "10:00", and saves preferences.
        /// </summary>
        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            if (m_ignoreEvents)
                return;

            Globals.clockInterval = (int)numericUpDownDatafeedInterval.Value;
            clockSeconds = Globals.clockInterval * 60;
            Globals.WritePreferences();
        }

        /// <summary>
        /// Fires every 86,400,000 ms, once a day, removing logs older than 30 days, as Load does at
        /// start-up.
        /// </summary>
        private void timerDaily_Tick(object sender, EventArgs e)
        {
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
        }

        /// <summary>
        /// Updates the key in memory only; it is saved with the other preferences on the next
        /// WritePreferences call, for example on close.
        /// </summary>
        private void textBoxAPIKey_TextChanged(object sender, EventArgs e)
        {
            if (m_ignoreEvents)
                return;

            Globals.apiKey = textBoxAPIKey.Text;
        }
        #endregion 

        #region status events
        /// <summary>
        /// Clicking the Enabled icon flips reading on or off through ToggleEnabledStatus.
        /// </summary>
        private void pictureBoxEnabled_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!Globals.enabled);
        }
        #endregion

        #region menu events
        /// <summary>
        /// Shows the current day's log through ErrorLog.
        /// </summary>
        private void readTodaysLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        /// <summary>
        /// Process.Start with a web address lets the shell open it in the default browser.
        /// </summary>
        private void reportABugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://support.vendor.example");
        }

        private void contactSelveTraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/Company/Contact-Us");
        }

        /// <summary>
        /// Shows the About form modally, blocking this form until it closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout frm = new FormAbout();
            frm.ShowDialog();
        }

        /// <summary>
        /// Close raises FormClosed, which saves leagues and preferences.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region monitoring
        /// <summary>
        /// Fires every 60,000 ms and reports active through the current reporter, whether or not
        /// reading is enabled.
        /// </summary>
        private void timerHeartbeat_Tick(object sender, EventArgs e)
        {
            m_agentStatus.HeartBeat(true, "Active", Globals.clockInterval);
        }
        #endregion 

        #region properties changed
        /// <summary>
        /// Both time pickers save on every change outside load; ReadFeed uses only the time of day
        /// from these values.
        /// </summary>
        private void dateTimeOnair_ValueChanged(object sender, EventArgs e)
        {
            if (!m_ignoreEvents)
            {
                Globals.onairTime = dateTimeOnair.Value;
                Globals.WritePreferences();
            }
        }

        private void dateTimeExpiry_ValueChanged(object sender, EventArgs e)
        {
            if (!m_ignoreEvents)
            {
                Globals.expiryTime = dateTimeExpiry.Value;
                Globals.WritePreferences();
            }
        }

        /// <summary>
        /// Tab pages are in order Run, Setup, Leagues, so index 2 is Leagues; the grid is saved
        /// when the user leaves that tab, using the index recorded on the previous change.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_currentTabIndex == 2)
                WriteLeagues();

            m_currentTabIndex = tabControl.SelectedIndex;
        }
        #endregion
    }
}
