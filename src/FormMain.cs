/*
 * Runs one reader instance as a form. On load, a background worker opens the GUI connection, and
 * ToggleDBStatus records whether it worked, starts the agent heartbeat, looks up the data source
 * id and fills the content-group list. A one-second timer counts clockSeconds down. At zero, the
 * datafeed worker opens its own connection, loads the stock rows of this source's topics for the
 * chosen hub, requests each topic's symbols from the quote service in one call, and writes back
 * the rows whose price or update time changed. The Quotes and Topics pages use the separate
 * dbConnGUI/dbCommandGUI pair to list, add, delete, import and export topics and stocks. hubClause
 * and the API credentials are set by UI events and read on the worker thread, so they go through
 * lock(locker).
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using BLSoft;
using Telerik.WinControls.UI;
using ReaderUtils;
using Newtonsoft.Json.Linq;

namespace dummyReader
{
    public partial class FormMain : Form
    {
        // Parms
        private const string MYSQL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// {0} receives the symbols joined by commas, for example "AAA,BBB". The fields asked for
        /// are the same JSON keys that ReadFeed, the import and ValidateSymbol read back. A value
        /// from the environment replaces it, and it must keep {0} and return a "data" object keyed
        /// by symbol.
        /// </summary>
        private static readonly string URL = Environment.GetEnvironmentVariable("QUOTE_SERVICE_URL") ?? "https://syndication.bloomberg.com/finance/v2/reference?securities={0}&fields=NAME,PX_LAST,CHG_NET_1D,PX_VOLUME,LAST_UPDATE";

        // Control members
        private bool ignoreEvents = false;

        // Other members
        private AgentStatus agentStatus;
        /// <summary>
        /// Null stands for the "Global" content group. It is filled from contentGroups when a group
        /// is picked and decides whether a new topic row gets a hubID column.
        /// </summary>
        private int? hubID = null;
        /// <summary>
        /// Whether the countdown should run; ToggleEnabledStatus sets it and GetInstance saves it
        /// with the instance.
        /// </summary>
        private bool enabled;
        /// <summary>
        /// True after the last connection attempt succeeded; it gates the heartbeats, the datafeed
        /// timer and the retry timer.
        /// </summary>
        private bool dbOK = false;
        /// <summary>
        /// Used only by the datafeed worker. DBInit replaces it with a new object at the start of
        /// every read.
        /// </summary>
        private MySqlConnection dbConn;
        /// <summary>
        /// Used by UI handlers and by the loading and test workers; DBInitGUI replaces it with a
        /// new object each time.
        /// </summary>
        private MySqlConnection dbConnGUI;
        /// <summary>
        /// Created once in Load and pointed at the newest dbConn by each DBInit; ReadFeed sets its
        /// text.
        /// </summary>
        private MySqlCommand dbCommand;
        private MySqlCommand dbCommandGUI;
        /// <summary>
        /// Rebuilt by each DBInit. Its parameters start with placeholder values, and ReadFeed
        /// overwrites them for every row it writes.
        /// </summary>
        private MySqlCommand dbCommandUpdateStock;
        /// <summary>
        /// Id returned by SourceTracking for this feed, or 0 if that lookup threw. Topic queries
        /// and topic inserts filter or stamp by it.
        /// </summary>
        private int dataSourceID;

        /// <summary>
        /// Holds both a stock row read from the database and a quote parsed from the service.
        /// Fields that a path does not fill keep their defaults, such as a volume of 0.
        /// </summary>
        private class Stock
        {
            public int id;
            public string symbol;
            public string name;
            public decimal price;
            public decimal change;
            public int volume;
            public DateTime lastTrade;
        }

        /// <summary>
        /// Guards only the hubClause and API credential properties, which cross between the UI
        /// thread and the datafeed worker.
        /// </summary>
        private readonly object locker = new object();

        /// <summary>
        /// Maps a content-group display name to its hub id, with "Global" mapped to null. It is
        /// rebuilt on each successful connection.
        /// </summary>
        private Dictionary<string, int?> contentGroups = new Dictionary<string, int?>();
        /// <summary>
        /// Empty until a content group is selected, then " AND hubID IS NULL" or, for hub 7, " AND
        /// hubID=7". It is appended directly to the WHERE of the topic queries.
        /// </summary>
        private string _hubClause = string.Empty;
        private string hubClause
        {
            get
            {
                lock (locker)
                {
                    return _hubClause;
                }
            }
            set
            {
                lock (locker)
                {
                    _hubClause = value;
                }
            }
        }

        /// <summary>
        /// The saved group name, written back into the combo box after each successful connection;
        /// a name that is no longer listed falls back to "Global".
        /// </summary>
        private string contentGroup = "Global";

        // Settings
        private string instanceName = string.Empty;
        /// <summary>
        /// Captures the caption the form had at load, before any instance name is typed.
        /// </summary>
        private string originalInstanceName = string.Empty;
        /// <summary>
        /// These defaults hold until Settings copies a saved instance over them, and the MySQL
        /// fields also change when the Setup page's connection test runs.
        /// </summary>
        private string MySQLServer = "localhost";
        private string MySQLUserid = "Updater";
        private string MySQLPassword = "YOUR_DB_PASSWORD";
        /// <summary>
        /// Only this default is ever used, because Settings does not set it and GetInstance does
        /// not save it.
        /// </summary>
        private string MySQLPort = "3306";
        private string DatabaseName = "superticker";
        private string flowURL = "localhost/chameleon";
        private string _apiUserid = string.Empty;
        /// <summary>
        /// Wrapped in locker because the datafeed worker builds its credentials from it while the
        /// text box handler may be writing it.
        /// </summary>
        private string apiUserid { get { lock (locker) { return _apiUserid; } } set { lock (locker) { _apiUserid = value; } } } 
        private string _apiPassword = string.Empty;
        private string apiPassword { get { lock (locker) { return _apiPassword; } } set { lock (locker) { _apiPassword = value; } } }
        /// <summary>
        /// Market name to topic id for this source and hub, refilled by GetTopics; when two rows
        /// share a market name, the first one read is kept.
        /// </summary>
        private Dictionary<string, int> dictTopicIDs = new Dictionary<string, int>();
        /// <summary>
        /// Seconds between reads. The designer limits the numeric control to 30–900, but Settings
        /// can store any value here.
        /// </summary>
        private int clockInterval = 120;
        /// <summary>
        /// Cleared before each read, set by the worker on any failure, and read by the completed
        /// handler; when several steps fail, the last message wins.
        /// </summary>
        private string errMsg = string.Empty;

        public FormMain()
        {
            // The designer builds the controls and wires the handlers; no settings are shown until
            // Load runs, so Settings must be called before the form loads.
            InitializeComponent();
        }

        /// <summary>
        /// Copies the fields into the controls, creates placeholder connection objects and starts
        /// the first connection attempt in the background.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            originalInstanceName = Text;

            ignoreEvents = true;
            // Starts the countdown at the full interval, for example 120 seconds shows "2:00".
            clockSeconds = clockInterval;
            // NumericUpDown throws when given a value outside its 30–900 range, so a stored
            // interval outside that range fails here.
            numericUpDownDatafeedInterval.Value = clockInterval;
            textBoxApiUserid.Text = apiUserid;
            textBoxApiPassword.Text = apiPassword;
            ignoreEvents = false;

            // Placeholder objects, so the State and Close calls have an object to work on before
            // DBInit or DBInitGUI build the real connections.
            dbConn = new MySqlConnection();
            dbCommand = new MySqlCommand();
            dbConnGUI = new MySqlConnection();
            dbCommandGUI = new MySqlCommand();

            textBoxMysqlServer.Text = MySQLServer;
            textBoxMysqlDatabase.Text = DatabaseName;
            textBoxMysqlUserid.Text = MySQLUserid;
            textBoxMysqlPassword.Text = MySQLPassword;
            textBoxFlowURL.Text = flowURL;

            // The connection is opened off the UI thread; bgWorkerLoading_RunWorkerCompleted then
            // reads its State to set the status.
            bgWorkerLoading.RunWorkerAsync();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The final heartbeat marks the agent as not alive, and only if a connection was ever
            // made.
            if (dbOK)
            {
                agentStatus.HeartBeat(false, "Application Closed", 0);
            }

            // When the program is exiting, the instance is saved by adding its snapshot to
            // Globals.instances; closing it otherwise, confirmed in FormClosing, leaves it out.
            if (Globals.exit)
            {
                Globals.instances.Add(GetInstance());
            }
        }

        /// <summary>
        /// Snapshot of the settings fields, not of the text boxes; MySQL values typed but not yet
        /// tested are not included.
        /// </summary>
        public Instance GetInstance()
        {
            var instance = new Instance
            {
                name = instanceName,
                MySQLServer = MySQLServer,
                MySQLUserid = MySQLUserid,
                MySQLPassword = MySQLPassword,
                DatabaseName = DatabaseName,
                clockInterval = clockInterval,
                enabled = enabled,
                flowURL = flowURL,
                contentGroup = contentGroup,
                apiUserid = apiUserid,
                apiPassword = apiPassword,
            };

            return instance;
        }

        /// <summary>
        /// Goes through the instance setter so the caption, instanceName and the instance text box
        /// all take the name together.
        /// </summary>
        public void Settings(Instance instance)
        {
            this.instance = instance.name;
            MySQLServer = instance.MySQLServer;
            MySQLUserid = instance.MySQLUserid;
            MySQLPassword = instance.MySQLPassword;
            DatabaseName = instance.DatabaseName;
            clockInterval = instance.clockInterval;
            enabled = instance.enabled;
            flowURL = instance.flowURL;
            contentGroup = instance.contentGroup;
            apiUserid = instance.apiUserid;
            apiPassword = instance.apiPassword;
        }

        /// <summary>
        /// Write-only. The chained assignment runs right to left, so setting textBoxInstance.Text
        /// also fires textBoxInstance_TextChanged, which stores the same value again.
        /// </summary>
        public string instance
        {
            set { Text = instanceName = textBoxInstance.Text = value; }
        }

        #region DataBase Methods

        /// <summary>
        /// Builds a fresh datafeed connection from the current fields, for example localhost, port
        /// 3306, database superticker, with a 30-second connect and 60-second command timeout.
        /// </summary>
        private void DBInit()
        {
            string connectionString = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4",
                MySQLServer, MySQLUserid, MySQLPassword, DatabaseName, MySQLPort);
            dbConn = new MySqlConnection(connectionString);
            dbCommand.CommandType = CommandType.Text;
            dbCommand.Connection = dbConn;

            // The parameters are added here with placeholder values so that Prepare in the worker
            // sees them all; only their Value changes per row later.
            dbCommandUpdateStock = new MySqlCommand("UPDATE stock SET volume=@volume, priceChange=@change, price=@price, lastTrade=@lastTrade WHERE id=@id", dbConn);
            dbCommandUpdateStock.Parameters.AddWithValue("@price", 0m);
            dbCommandUpdateStock.Parameters.AddWithValue("@change", 0m);
            dbCommandUpdateStock.Parameters.AddWithValue("@volume", 0);
            dbCommandUpdateStock.Parameters.AddWithValue("@lastTrade", string.Empty);
            dbCommandUpdateStock.Parameters.AddWithValue("@id", 0);
        }

        /// <summary>
        /// Opens only when the connection is not already open. A failure is logged with the
        /// instance name and reported as false, and the caller decides what to do.
        /// </summary>
        private bool DBConnect()
        {
            try
            {
                if (dbConn.State != ConnectionState.Open)
                {
                    dbConn.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error connecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any close error is logged and reported as false rather than thrown.
        /// </summary>
        public bool DBDisconnect()
        {
            try
            {
                dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same connection string as DBInit but a separate connection. UI handlers and the
        /// datafeed worker therefore never share one connection object.
        /// </summary>
        private void DBInitGUI()
        {
            string connectionString = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4",
                MySQLServer, MySQLUserid, MySQLPassword, DatabaseName, MySQLPort);
            dbConnGUI = new MySqlConnection(connectionString);
            dbCommandGUI.CommandType = CommandType.Text;
            dbCommandGUI.Connection = dbConnGUI;
        }

        /// <summary>
        /// Used by every UI database action. Each one returns without touching the database when
        /// this is false.
        /// </summary>
        private bool DBConnectGUI()
        {
            try
            {
                if (dbConnGUI.State != ConnectionState.Open)
                {
                    dbConnGUI.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error connecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }

        public bool DBDisconnectGUI()
        {
            try
            {
                dbConnGUI.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, ex.Message));
                return false;
            }

            return true;
        }
        #endregion

        #region Toggle methods

        /// <summary>
        /// Sets the play/pause image, sends a heartbeat, and enables the timer and Read Now only
        /// when both the database and the feed are on. The heartbeat is sent as alive in both
        /// states; only the message differs.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            enabled = ok;

            if (ok)
            {
                radButtonPlayPause.ImageIndex = 3;

                if (dbOK)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", clockInterval);
                }
            }
            else
            {
                radButtonPlayPause.ImageIndex = 0;

                if (dbOK)
                {
                    agentStatus.HeartBeat(true, "Datafeed Inactive", clockInterval);
                }
            }

            // The feed runs only when both flags are true, for example dbOK false with enabled
            // true still leaves the timer off.
            timerDatafeed.Enabled = radButtonReadNow.Enabled = (dbOK && enabled);
        }

        /// <summary>
        /// On success, this needs dbConnGUI to be open, because SourceTracking and the hub query
        /// run on it. The test button and the loading and retry completions all call it while the
        /// connection is still open.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            dbOK = ok;

            if (ok)
            {
                int port = 3306;
                int.TryParse(MySQLPort, out port);

                // A new AgentStatus is made on every successful connection, from the same fields
                // as the connection string.
                agentStatus = new AgentStatus(MySQLServer, port, DatabaseName, MySQLUserid, MySQLPassword);
                agentStatus.ModuleName = "Financials";
                // Image 0 is the one keyed "green_light.png" in the designer, and image 1 is
                // "red_light.png".
                pictureBoxDBStatus.Image = imageListStatus.Images[0];

                if (enabled)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", clockInterval);
                }
                else
                {
                    agentStatus.HeartBeat(true, "Datafeed Inactive", clockInterval);
                }

                // Reset first, so a failed lookup leaves 0 rather than the id from an earlier
                // connection.
                dataSourceID = 0;
                try
                {
                    var source = new SourceTracking(dbConnGUI, string.Empty);
                    dataSourceID = source.GetSourceId("Bloomberg", "Bloomberg", SourceTracking.SourceType.Website, "https://bloomberg.com", null);
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
                }

                // The list is rebuilt from scratch; "Global" is always the first entry and has no
                // hub id.
                comboBoxContentGroup.Items.Clear();
                contentGroups.Clear();

                comboBoxContentGroup.Items.Add("Global");
                contentGroups.Add("Global", null);

                dbCommandGUI.CommandText = "SELECT ID, hub_name FROM sr_users_hub";

                using (var reader = dbCommandGUI.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string groupName = reader.GetString(1);
                        // Dictionary.Add throws on a repeated hub_name, so hub names are expected
                        // to be unique.
                        contentGroups.Add(groupName, reader.GetInt32(0));
                        comboBoxContentGroup.Items.Add(groupName);
                    }
                }

                // On a DropDownList combo box, setting Text selects the matching item and fires
                // comboBoxContentGroup_SelectedIndexChanged. That handler is what sets hubID and
                // hubClause after a connect. When no item matches, SelectedIndex stays -1 and
                // "Global" is chosen instead.
                comboBoxContentGroup.Text = contentGroup;
                if (comboBoxContentGroup.SelectedIndex < 0)
                {
                    comboBoxContentGroup.Text = "Global";
                }
            }
            else
            {
                pictureBoxDBStatus.Image = imageListStatus.Images[1];
            }

            // The five-minute retry timer runs only while the database is down.
            timerTestDatabase.Enabled = !dbOK;
            comboBoxContentGroup.Enabled = dbOK;
            timerDatafeed.Enabled = radButtonReadNow.Enabled = (dbOK && enabled);
        }
        #endregion

        #region GUI Event Handlers

        /// <summary>
        /// The only handler that copies the MySQL text boxes into the settings fields, which the
        /// next DBInit and DBInitGUI then use.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            MySQLServer = textBoxMysqlServer.Text;
            DatabaseName = textBoxMysqlDatabase.Text;
            MySQLUserid = textBoxMysqlUserid.Text;
            MySQLPassword = textBoxMysqlPassword.Text;
            DBInitGUI();

            if (!DBConnectGUI())
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");
                // The connection stays open through ToggleDBStatus(true), which needs it, and is
                // closed only afterwards.
                DBDisconnectGUI();
            }

            Cursor = Cursors.Default;
        }

        #endregion

        #region Datafeed Methods

        /// <summary>
        /// Remaining seconds in the countdown; Load replaces this start value with clockInterval.
        /// </summary>
        private int _clockSeconds = 300;

        private int clockSeconds
        {
            get { return _clockSeconds; }
            // Every assignment also redraws the clock as minutes and seconds, for example 125
            // shows "2:05" and 30 shows "0:30".
            set { _clockSeconds = value; textBoxClock.Text = string.Format("{0}:{1:00}", _clockSeconds / 60, _clockSeconds % 60); }
        }

        /// <summary>
        /// Fires every 1000 ms while the timer is enabled. At zero it stops the timer and disables
        /// both buttons, so no second read can start while the worker runs.
        /// </summary>
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            clockSeconds--;

            if (clockSeconds == 0)
            {
                timerDatafeed.Stop();
                radButtonPlayPause.Enabled = radButtonReadNow.Enabled = false;
                textBoxStatus.Text = DateTime.Now.ToLongTimeString() + "  Reading Feed";
                errMsg = string.Empty;

                bgWorkerDatafeed.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. An empty errMsg means every step succeeded,
        /// and that result goes into the heartbeat and the status box.
        /// </summary>
        private void backgroundWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg.Length == 0)
            {
                errMsg = "Feed read successfully.";

                if (dbOK)
                {
                    agentStatus.HeartBeat(true, errMsg, clockInterval);
                }
            }
            else
            {
                if (dbOK)
                {
                    agentStatus.HeartBeat(false, errMsg, clockInterval);
                }
            }

            textBoxStatus.Text = DateTime.Now.ToLongTimeString() + "  " + errMsg;
            // The countdown restarts from the full interval whatever the outcome.
            clockSeconds = clockInterval;

            // When dbOK is false, the timer and buttons stay off until ToggleDBStatus or
            // ToggleEnabledStatus turns them back on.
            if (dbOK)
            {
                timerDatafeed.Start();
                radButtonPlayPause.Enabled = radButtonReadNow.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread and opens a fresh connection for every read. A failed Prepare is
        /// recorded, but ReadFeed still runs.
        /// </summary>
        private void backgroundWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInit();

            if (DBConnect())
            {
                try
                {
                    dbCommandUpdateStock.Prepare();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
                }

                ReadFeed();

                DBDisconnect();
            }
            else
            {
                errMsg = "Could not connect to database.";
            }
        }

        /// <summary>
        /// Works in two phases. It first groups the stored stock rows by topic, then for each topic
        /// makes one request with all its symbols and writes the changed rows inside that topic's
        /// own transaction. An error in one topic is logged and the loop moves on to the next
        /// topic.
        /// </summary>
        private void ReadFeed()
        {
            var dictDFStocks = new Dictionary<int, List<Stock>>();

            try
            {                
                // Before any content group is selected, hubClause is empty and topics of every hub
                // are read.
                dbCommand.CommandText = $@"SELECT topicID, ID, price, priceChange, volume, datafeedChar, lastTrade FROM stock WHERE topicID IN (SELECT id FROM stock_topic WHERE sourceID={dataSourceID}{hubClause})";

                using (var reader = dbCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int topicID = reader.GetInt32(0);
                        var stock = new Stock
                        {
                            id = reader.GetInt32(1),
                            price = reader.GetDecimal(2),
                            change = reader.GetDecimal(3),
                            volume = reader.GetInt32(4)
                        };

                        // Rows without a datafeedChar have no symbol to request, so they never
                        // enter dictDFStocks and are never updated.
                        if (!reader.IsDBNull(5))
                        {
                            stock.symbol = reader.GetString(5);
                            // A NULL lastTrade on a row that has a symbol makes GetDateTime throw.
                            // The catch below then ends the scan, so only the rows grouped before
                            // it are processed.
                            stock.lastTrade = reader.GetDateTime(6);

                            if (dictDFStocks.ContainsKey(topicID))
                            {
                                dictDFStocks[topicID].Add(stock);
                            }
                            else
                            {
                                dictDFStocks.Add(topicID, new List<Stock>());
                                dictDFStocks[topicID].Add(stock);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
            }

            foreach (var topicKVP in dictDFStocks)
            {
                if (topicKVP.Value.Count == 0)
                {
                    continue;
                }
            
                string strSymbols = string.Empty;
                var symbols = new List<string>();
                int topicID = topicKVP.Key;

                foreach (var stock in topicKVP.Value)
                {
                    // Each symbol gets a leading comma, for example ",AAA,BBB". The first
                    // character is removed below, giving "AAA,BBB".
                    strSymbols += "," + stock.symbol;
                    symbols.Add(stock.symbol);
                }
                
                if (strSymbols.Length > 0)
                {
                    strSymbols = strSymbols.Remove(0, 1);
                }
                
                try
                {
                    // One transaction per topic; an exception skips Commit, so that topic's
                    // updates are rolled back when the transaction is disposed.
                    using (var tran = dbConn.BeginTransaction())
                    {
                        using (var w = new WebClient())
                        {
                            // The credentials are read through the locked properties, because the
                            // UI thread may change them during a read.
                            w.Credentials = new NetworkCredential(apiUserid, apiPassword);

                            var url = string.Format(URL, strSymbols);
                            
                            using (var stream = new StreamReader(w.OpenRead(url)))
                            {
                                // A symbol that is missing from "data" makes dataObj[symbol] null,
                                // and indexing it throws, which abandons the whole topic through
                                // the catch below.
                                JObject dataObj = (JObject)JObject.Parse(stream.ReadToEnd())["data"];
                                
                                // Position in dictDFStocks[topicID], advanced once per symbol
                                // whether or not that symbol is updated, so it stays aligned with
                                // symbols.
                                int j = 0;
                                foreach (var symbol in symbols)
                                {
                                    // A symbol that the service returns without NAME is not
                                    // written, but j still advances at the bottom of the loop.
                                    if (dataObj[symbol]["NAME"] != null)
                                    {
                                        var stock = new Stock();
                                        stock.symbol = symbol;
                                        stock.name = (string)dataObj[symbol]["NAME"];
                                        
                                        if (dataObj[symbol]["PX_VOLUME"] != null)
                                        {
                                            // When PX_VOLUME is absent, the volume stays 0 and 0
                                            // is written.
                                            stock.volume = (int)dataObj[symbol]["PX_VOLUME"];
                                        }
                                        
                                        stock.price = (decimal)dataObj[symbol]["PX_LAST"];
                                        stock.change = (decimal)dataObj[symbol]["CHG_NET_1D"];

                                        // If LAST_UPDATE is absent or does not parse, TryParse
                                        // leaves DateTime.MinValue.
                                        DateTime.TryParse((string)dataObj[symbol]["LAST_UPDATE"], out stock.lastTrade);
                                        
                                        // Skips the write when the service reports the same
                                        // last-update time and price as the stored row. j indexes
                                        // the topic's row list in the same order as symbols,
                                        // so this compares the row the symbol came from.
                                        if (dictDFStocks[topicID][j].lastTrade == stock.lastTrade)
                                        {
                                            if (dictDFStocks[topicID][j].price == stock.price)
                                            {
                                                j++;
                                                continue;
                                            }
                                        }

                                        // Only the parameter values change; the prepared statement
                                        // and its parameter objects are reused for each row in the
                                        // transaction.
                                        dbCommandUpdateStock.Parameters["@price"].Value = stock.price;
                                        dbCommandUpdateStock.Parameters["@change"].Value = stock.change;
                                        dbCommandUpdateStock.Parameters["@volume"].Value = stock.volume;
                                        dbCommandUpdateStock.Parameters["@lastTrade"].Value = stock.lastTrade.ToString(MYSQL_DATETIME_FORMAT);
                                        // The row id comes from the stored row at the same
                                        // position j, not from a lookup by symbol.
                                        dbCommandUpdateStock.Parameters["@id"].Value = dictDFStocks[topicID][j].id;

                                        dbCommandUpdateStock.ExecuteNonQuery();
                                    }
                                    
                                    j++;
                                }                                
                            }
                        }

                        // Reached only when every symbol of this topic was handled without an
                        // exception.
                        tran.Commit();
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Setting 1 makes the tick's decrement reach 0 at once, so the read starts immediately
        /// through the normal path. The button is enabled only when dbOK and enabled are both true.
        /// </summary>
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            clockSeconds = 1;
            timerDatafeed_Tick(null, null);
        }

        /// <summary>
        /// Runs off the UI thread. Connection errors are already logged by DBConnectGUI, so
        /// completion reads only the connection's State.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// ToggleEnabledStatus runs after ToggleDBStatus, so the saved enabled flag sets the button
        /// image and heartbeat against the new dbOK.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dbConnGUI.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
            }

            ToggleEnabledStatus(enabled);
        }

        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }

            clockInterval = (int)numericUpDownDatafeedInterval.Value;
            clockSeconds = clockInterval;
        }

        /// <summary>
        /// The caption and instanceName follow each keystroke; the instance setter also lands here
        /// through the same event.
        /// </summary>
        private void textBoxInstance_TextChanged(object sender, EventArgs e)
        {
            Text = instanceName = textBoxInstance.Text;
        }

        /// <summary>
        /// Reads the database server and name from the preferences behind the Flow URL, puts them
        /// into the text boxes and runs the connection test with them.
        /// </summary>
        private void radButtonGetDBInfo_Click(object sender, EventArgs e)
        {
            if (textBoxFlowURL.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Flow URL");
                return;
            }

            flowURL = textBoxFlowURL.Text;
            var flow = new ReaderUtils.FlowConnect(flowURL);

            if (flow != null)
            {
                var preferences = flow.GetPreferences();
                // The fields change only when the test-connection click below copies the text
                // boxes into them.
                string dbLocation = preferences.GetValue("DBLocation");
                string dbName = preferences.GetValue("DBName");

                // Both values must be non-empty before anything is changed; otherwise the text
                // boxes keep what they had.
                if (dbLocation.Length > 0 && dbName.Length > 0)
                {
                    textBoxMysqlServer.Text = dbLocation;
                    textBoxMysqlDatabase.Text = dbName;

                    // PerformClick raises the button's Click event, so buttonTestDBConnect_Click
                    // copies the new text into the fields and tests them.
                    radButtonTestDBConnect.PerformClick();
                }
                else
                {
                    MessageBox.Show("Couldn't get attributes from that url");
                }
            }
            else
            {
                MessageBox.Show("Couldn't get attributes from that url");
            }
        }

        /// <summary>
        /// Keeps contentGroup, hubID and hubClause in step with the selection.
        /// </summary>
        private void comboBoxContentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            contentGroup = comboBoxContentGroup.Text;
            // For a name not in the map, TryGetValue sets hubID to null, which the next line turns
            // into the Global clause.
            contentGroups.TryGetValue(contentGroup, out hubID);
            hubClause = !hubID.HasValue ? " AND hubID IS NULL" : string.Format(" AND hubID={0}", hubID);
        }

        /// <summary>
        /// Closing a single form while the program keeps running drops this instance, so the user
        /// must confirm; answering No cancels the close.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Globals.exit)
            {
                return;
            }

            if (MessageBox.Show("Are you sure you want to delete this instance?", "Delete Instance", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Refreshes dictTopicIDs from the database first, so the duplicate check sees the current
        /// topics for this source and hub. The new topic appears in the Quotes combo box only after
        /// that page is selected again.
        /// </summary>
        private void buttonAddTopic_Click(object sender, EventArgs e)
        {
            string topic = textBoxTopic.Text.Trim();

            if (topic.Length == 0)
            {
                MessageBox.Show("Topic string invalid");
                return;
            }

            GetTopics();

            if (!dictTopicIDs.ContainsKey(topic))
            {
                if (DBConnectGUI())
                {
                    if (!hubID.HasValue)
                    {
                        // The topic text is escaped before it is put into the SQL, and it is used
                        // for both market and broadcastName.
                        dbCommandGUI.CommandText = string.Format("INSERT INTO stock_topic (market, broadcastName, sourceID) VALUES ('{0}', '{0}', {1})",
                            MySqlHelper.EscapeString(topic), dataSourceID);
                    }
                    else
                    {
                        dbCommandGUI.CommandText = string.Format("INSERT INTO stock_topic (market, broadcastName, sourceID, hubID) VALUES ('{0}', '{0}', {1}, {2})",
                            MySqlHelper.EscapeString(topic), dataSourceID, hubID);
                    }
                    
                    dbCommandGUI.ExecuteNonQuery();
                    // The inserted id is recorded at once, so stocks can be added to the new topic
                    // without another query.
                    dictTopicIDs.Add(topic, (int)dbCommandGUI.LastInsertedId);
                    DBDisconnectGUI();
                }
            }
            else
            {
                MessageBox.Show("Topic: " + topic + " already exists");
            }

            textBoxTopic.Text = string.Empty;
        }

        /// <summary>
        /// Reloads the grid and dictCurrentTopic with the stocks of the chosen topic, keyed by
        /// their full datafeedChar. The sort at the end runs even when the connection could not be
        /// opened.
        /// </summary>
        private void comboBoxTopics_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTopics.Text.Length > 0 && DBConnectGUI())
            {
                dictCurrentTopic.Clear();
                gridStocks.Rows.Clear();
                int topicID;

                if (dictTopicIDs.TryGetValue(comboBoxTopics.Text, out topicID))
                {
                    dbCommandGUI.CommandText = $@"SELECT ID, datafeedChar FROM stock WHERE topicID={topicID}";

                    using (var reader = dbCommandGUI.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows with a NULL datafeedChar have no symbol and are left out, as in
                            // the feed.
                            if (reader.IsDBNull(1))
                            {
                                continue;
                            }

                            string symbol = reader.GetString(1);
                            dictCurrentTopic.Add(symbol, reader.GetInt32(0));

                            int index = gridStocks.Rows.Add();
                            gridStocks[0, index].Value = symbol;
                        }
                    }
                }

                DBDisconnectGUI();
            }

            gridStocks.Sort(gridStocks.Columns[0], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Selecting Quotes refreshes the topic list. The combo box is sorted, so index 0 is the
        /// first name alphabetically, and selecting it fires comboBoxTopics_SelectedIndexChanged to
        /// load that topic's stocks.
        /// </summary>
        private void radPageViewMain_SelectedPageChanged(object sender, EventArgs e)
        {
            if (radPageViewMain.SelectedPage == radPageQuotes)
            {
                comboBoxTopics.Items.Clear();
                GetTopics();

                foreach (string strTopic in dictTopicIDs.Keys)
                {
                    comboBoxTopics.Items.Add(strTopic);
                }

                if (comboBoxTopics.Items.Count > 0)
                {
                    comboBoxTopics.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills dictTopicIDs with the topics of this data source and content group only. A query
        /// error is logged and leaves whatever rows were read before it.
        /// </summary>
        private void GetTopics()
        {
            if (DBConnectGUI())
            {
                try
                {
                    dictTopicIDs.Clear();
                    dbCommandGUI.CommandText = string.Format("SELECT id, market FROM stock_topic WHERE sourceID={0}{1}", dataSourceID, hubClause);

                    using (var reader = dbCommandGUI.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int id = reader.GetInt32(reader.GetOrdinal("id"));
                            string market = reader.GetString(reader.GetOrdinal("market"));

                            if (!dictTopicIDs.ContainsKey(market))
                            {
                                dictTopicIDs.Add(market, id);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
                }

                DBDisconnectGUI();
            }
        }

        /// <summary>
        /// Symbol to stock row id for the topic shown in the grid; add, delete and import keep it
        /// in step with the grid.
        /// </summary>
        private Dictionary<string, int> dictCurrentTopic = new Dictionary<string, int>();

        /// <summary>
        /// Deletes the selected grid row and its stock row. The grid row is removed first, so if
        /// the connection fails, the stock stays in the database until the topic is reloaded.
        /// </summary>
        private void pictureBoxDeleteStock_Click(object sender, EventArgs e)
        {
            if (gridStocks.CurrentRow == null)
            {
                return;
            }

            int index = gridStocks.CurrentRow.Index;

            if (index >= 0)
            {
                // The symbol is read before the row is removed; it is the key used to find the
                // stock row id.
                string symbol = (string)gridStocks[0, index].Value;
                gridStocks.Rows.RemoveAt(index);

                if (DBConnectGUI())
                {
                    int topicID, id;
                    
                    if (dictTopicIDs.TryGetValue(comboBoxTopics.Text, out topicID))
                    {
                        if (dictCurrentTopic.TryGetValue(symbol, out id))
                        {
                            dbCommandGUI.CommandText = string.Format("DELETE FROM stock WHERE ID={0}", id);
                            dbCommandGUI.ExecuteNonQuery();

                            if (dictCurrentTopic.ContainsKey(symbol))
                            {
                                dictCurrentTopic.Remove(symbol);
                            }
                        }
                    }

                    DBDisconnectGUI();
                }
            }
        }

        /// <summary>
        /// Upper-cases the symbol, rejects ones already in the topic, and asks the quote service
        /// for it. The quote supplies the name, price, change, volume and last trade that the new
        /// row is inserted with.
        /// </summary>
        private void buttonAddStock_Click(object sender, EventArgs e)
        {
            string symbol = textBoxSymbol.Text.Trim().ToUpper();

            if (symbol.Length == 0)
            {
                return;
            }

            if (dictCurrentTopic.ContainsKey(symbol))
            {
                MessageBox.Show(symbol + " is already in the topic");
                return;
            }

            int topicID;
            
            if (!dictTopicIDs.TryGetValue(comboBoxTopics.Text, out topicID))
            {
                return;
            }

            Stock stock;
            // An invalid symbol leaves the text box as is and puts focus back on it for
            // correction.
            if (!ValidateSymbol(symbol, out stock))
            {
                MessageBox.Show(symbol + " is an invalid symbol");
                textBoxSymbol.Focus();
                return;
            }

            if (DBConnectGUI())
            {
                // The display symbol is cut at the last colon, for example "ABC:XY" becomes "ABC",
                // while datafeedChar keeps the full text that the feed requests.
                string shortSymbol = symbol;
                if (shortSymbol.Contains(":"))
                {
                    shortSymbol = shortSymbol.Substring(0, shortSymbol.LastIndexOf(':'));
                }

                dbCommandGUI.CommandText = "INSERT INTO stock (name, symbol, datafeedChar, price, priceChange, volume, lastTrade, topicID) VALUES (@name, @symbol, @datafeedChar, @price, @change, @volume, @lastTrade, @topicID)";
                // dbCommandGUI is shared with string-built queries, so parameters are cleared
                // before use and again after the insert.
                dbCommandGUI.Parameters.Clear();
                dbCommandGUI.Parameters.AddWithValue("@name", stock.name);
                dbCommandGUI.Parameters.AddWithValue("@symbol", shortSymbol);
                dbCommandGUI.Parameters.AddWithValue("@datafeedChar", symbol);
                dbCommandGUI.Parameters.AddWithValue("@price", stock.price);
                dbCommandGUI.Parameters.AddWithValue("@change", stock.change);
                dbCommandGUI.Parameters.AddWithValue("@volume", stock.volume);
                dbCommandGUI.Parameters.AddWithValue("@lastTrade", stock.lastTrade.ToString(MYSQL_DATETIME_FORMAT));
                dbCommandGUI.Parameters.AddWithValue("@topicID", topicID);
                dbCommandGUI.ExecuteNonQuery();
                dictCurrentTopic.Add(symbol, (int)dbCommandGUI.LastInsertedId);
                dbCommandGUI.Parameters.Clear();

                int index = gridStocks.Rows.Add();
                gridStocks[0, index].Value = symbol;

                DBDisconnectGUI();
                textBoxSymbol.Text = string.Empty;
                textBoxSymbol.Focus();
            }
        }

        private void textBoxApiUserid_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
            {
                apiUserid = textBoxApiUserid.Text;
            }
        }

        /// <summary>
        /// The form has KeyPreview set, so F5 reaches here from any control and adds the typed
        /// symbol.
        /// </summary>
        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && textBoxSymbol.Text.Length> 0)
            {
                buttonAddStock.PerformClick();
            }
        }

        /// <summary>
        /// Imports one symbol per line from a text file into the selected topic. Only lines not
        /// already stored as a datafeedChar in that topic are requested from the quote service, all
        /// in one call. The inserts run in one transaction, and afterwards the grid is rebuilt from
        /// the database.
        /// </summary>
        private void buttonImportStocks_Click(object sender, EventArgs e)
        {
            int topicID;
            
            if (!dictTopicIDs.TryGetValue(comboBoxTopics.Text, out topicID))
            {
                return;
            }

            openFileDialogExport.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialogExport.Filter = "Text File|*.txt";

            if (openFileDialogExport.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;

                // Lines are used exactly as read, without trimming or upper-casing, both in the
                // duplicate check and in the request.
                var lines = File.ReadAllLines(openFileDialogExport.FileName);

                if (DBConnectGUI())
                {
                    var existingSymbols = new HashSet<string>();
                    
                    try
                    {
                        dbCommandGUI.CommandText = string.Format("SELECT datafeedChar FROM stock WHERE topicID={0}", topicID);

                        using (var reader = dbCommandGUI.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    string symbol = reader.GetString(0);

                                    if (!existingSymbols.Contains(symbol))
                                    {
                                        existingSymbols.Add(symbol);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
                    }
                    
                    var newStocks = new List<string>();
                    string strSymbols = string.Empty;
                    
                    // For example, with AAA already stored and a file of AAA, BBB and CCC, only
                    // "BBB,CCC" is requested and inserted.
                    foreach (var line in lines)
                    {
                        if (!existingSymbols.Contains(line))
                        {
                            strSymbols += "," + line;
                            newStocks.Add(line);
                        }
                    }
                    
                    if (strSymbols.Length > 0)
                    {
                        strSymbols = strSymbols.Remove(0, 1);
                    }
                    else
                    {
                        MessageBox.Show("No stocks/quotes in text file to add");
                        DBDisconnectGUI();
                        Cursor = Cursors.Default;
                        return;
                    }
                    
                    try
                    {
                        using (var tran = dbConnGUI.BeginTransaction())
                        {
                            // An error from the web call or the JSON skips Commit, so the
                            // transaction is disposed uncommitted and no row of the import is kept.
                            try
                            {
                                using (var w = new WebClient())
                                {
                                    w.Credentials = new NetworkCredential(apiUserid, apiPassword);

                                    var url = string.Format(URL, strSymbols);
                                    
                                    using (var stream = new StreamReader(w.OpenRead(url)))
                                    {
                                        // As in ReadFeed, a symbol that is missing from "data"
                                        // throws here, which rolls back every insert of this
                                        // import.
                                        JObject dataObj = (JObject)JObject.Parse(stream.ReadToEnd())["data"];
                                        
                                        foreach (var sym in newStocks)
                                        {
                                            // Symbols that come back without NAME are skipped
                                            // silently; the rest are still inserted.
                                            if (dataObj[sym]["NAME"] != null)
                                            {
                                                var stock = new Stock();
                                                stock.symbol = sym;
                                                stock.name = (string)dataObj[sym]["NAME"];
                                                
                                                if (dataObj[sym]["PX_VOLUME"] != null)
                                                {
                                                    stock.volume = (int)dataObj[sym]["PX_VOLUME"];
                                                }
                                                
                                                stock.price = (decimal)dataObj[sym]["PX_LAST"];
                                                stock.change = (decimal)dataObj[sym]["CHG_NET_1D"];
                                                
                                                DateTime.TryParse((string)dataObj[sym]["LAST_UPDATE"], out stock.lastTrade);
                                                
                                                string shortSymbol = sym;

                                                // As in Add Stock, the text is cut at the last
                                                // colon, so "A:B:C" becomes "A:B".
                                                if (shortSymbol.Contains(":"))
                                                {
                                                    shortSymbol = shortSymbol.Substring(0, shortSymbol.LastIndexOf(':'));
                                                }

                                                dbCommandGUI.CommandText = "INSERT INTO stock (name, symbol, datafeedChar, price, priceChange, volume, lastTrade, topicID) VALUES (@name, @symbol, @datafeedChar, @price, @change, @volume, @lastTrade, @topicID)";
                                                dbCommandGUI.Parameters.Clear();
                                                dbCommandGUI.Parameters.AddWithValue("@name", stock.name);
                                                dbCommandGUI.Parameters.AddWithValue("@symbol", shortSymbol);
                                                dbCommandGUI.Parameters.AddWithValue("@datafeedChar", sym);
                                                dbCommandGUI.Parameters.AddWithValue("@price", stock.price);
                                                dbCommandGUI.Parameters.AddWithValue("@change", stock.change);
                                                dbCommandGUI.Parameters.AddWithValue("@volume", stock.volume);
                                                dbCommandGUI.Parameters.AddWithValue("@lastTrade", stock.lastTrade.ToString(MYSQL_DATETIME_FORMAT));
                                                dbCommandGUI.Parameters.AddWithValue("@topicID", topicID);
                                                dbCommandGUI.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // The parameters are cleared before the rethrow so the
                                // string-built query that reloads the grid below does not carry
                                // them.
                                dbCommandGUI.Parameters.Clear();
                                throw;
                            }

                            dbCommandGUI.Parameters.Clear();
                            tran.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Log(ErrorLogType.Error, instanceName + ": " + ex.Message);
                        MessageBox.Show("Could not import stocks: " + ex.Message);
                    }

                    // The grid is rebuilt from the database whether or not the import committed,
                    // so it shows what was actually stored.
                    dictCurrentTopic.Clear();
                    gridStocks.Rows.Clear();

                    dbCommandGUI.CommandText = string.Format("SELECT ID, datafeedChar FROM stock WHERE topicID={0}", topicID);

                    using (var reader = dbCommandGUI.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader.IsDBNull(1))
                            {
                                continue;
                            }

                            string symbol = reader.GetString(1);
                            dictCurrentTopic.Add(symbol, reader.GetInt32(0));

                            int index = gridStocks.Rows.Add();
                            gridStocks[0, index].Value = symbol;
                        }
                    }

                    DBDisconnectGUI();
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the grid's symbols one per line in the grid's current order. AllowUserToAddRows
        /// is false, so Rows.Count has no empty new-row entry.
        /// </summary>
        private void buttonExportStocks_Click(object sender, EventArgs e)
        {
            if (gridStocks.Rows.Count == 0)
            {                
                MessageBox.Show("No stocks to export");
                return;
            }

            try
            {
                var lines = new List<string>();

                for (int i = 0; i < gridStocks.Rows.Count; i++)
                {
                    lines.Add((string)gridStocks[0, i].Value);
                }

                saveFileDialogExport.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialogExport.Filter = "Text File|*.txt";
                
                if (saveFileDialogExport.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllLines(saveFileDialogExport.FileName, lines.ToArray());
                }
            }
            catch
            {
                MessageBox.Show("Error exporting stocks file");
            }
        }

        /// <summary>
        /// Ticks every 300000 ms while the database is down. The IsBusy check keeps a slow attempt
        /// from overlapping the next one, because RunWorkerAsync throws when the worker is still
        /// running.
        /// </summary>
        private void timerTestDatabase_Tick(object sender, EventArgs e)
        {
            if (!bgWorkerTestDatabase.IsBusy)
            {
                bgWorkerTestDatabase.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Builds a new GUI connection from the current fields and tries to open it off the UI
        /// thread.
        /// </summary>
        private void bgWorkerTestDatabase_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// Acts only on success; a failed attempt leaves dbOK false and the retry timer running.
        /// </summary>
        private void bgWorkerTestDatabase_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dbConnGUI.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
        }

        private void textBoxApiPassword_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
            {
                apiPassword = textBoxApiPassword.Text;
            }
        }

        /// <summary>
        /// The wired handler for the interval control. It restarts the countdown from the new full
        /// value, for example 60 shows "1:00", even in the middle of a countdown.
        /// </summary>
        private void numericUpDownDatafeedInterval_ValueChanged_1(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }

            clockInterval = (int)numericUpDownDatafeedInterval.Value;
            clockSeconds = clockInterval;
        }

        /// <summary>
        /// Flips the feed between running and paused; the timer starts only if the database is also
        /// OK.
        /// </summary>
        private void radButtonPlayPause_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!enabled);
        }

        /// <summary>
        /// Requests a single symbol and fills stock from the reply. Any exception, whether from the
        /// network, a symbol missing from "data" or a value that will not convert, returns false.
        /// On false, stock holds default values.
        /// </summary>
        private bool ValidateSymbol(string symbol, out Stock stock)
        {
            stock = new Stock();

            try
            {
                using (var w = new WebClient())
                {
                    w.Credentials = new NetworkCredential(apiUserid, apiPassword);

                    var url = string.Format(URL, symbol);
                    
                    using (var stream = new StreamReader(w.OpenRead(url)))
                    {
                        JObject dataObj = (JObject)JObject.Parse(stream.ReadToEnd())["data"];
                        
                        // A reply without NAME counts as an unknown symbol.
                        if (dataObj[symbol]["NAME"] == null)
                        {
                            return false;
                        }
                        
                        stock.symbol = symbol;
                        stock.name = (string)dataObj[symbol]["NAME"];
                        
                        if (dataObj[symbol]["PX_VOLUME"] != null)
                        {
                            stock.volume = (int)dataObj[symbol]["PX_VOLUME"];
                        }
                        
                        stock.price = (decimal)dataObj[symbol]["PX_LAST"];
                        stock.change = (decimal)dataObj[symbol]["CHG_NET_1D"];
                        
                        DateTime.TryParse((string)dataObj[symbol]["LAST_UPDATE"], out stock.lastTrade);
                        
                        return true;
                    }
                }
            }
            catch
            { }

            return false;
        }
        #endregion
    }
}
