/*
 * Shared fixture and helpers for the window tests. A collection fixture starts the local quote
 * service and Flow server once for all test classes in the Reader collection, which xUnit runs one
 * at a time, so they can share the database, the static Globals and the quote file. Each test's
 * constructor empties the tables, rewrites the quote file and resets Globals; its Dispose closes
 * every window as on exit and removes the tray icon. Helpers read private members by reflection,
 * pump the message loop until background workers finish, and answer modal dialogs from a timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dummyReader;
using MySql.Data.MySqlClient;
using Xunit;

/// <summary>
/// Starts the quote service and Flow server stand-ins for the tests, and stops them after.
/// </summary>
public class Servers : IDisposable
{
    private readonly Process[] servers;

    public Servers()
    {
        // Runs before any test touches ErrorLog or Program, whose file paths are fixed from the
        // application data folder when first read; on Mono that folder follows XDG_CONFIG_HOME, so
        // both land under Temp.
        Directory.CreateDirectory(ReaderTest.Temp);
        // The config folder holds the error log and the saved instances.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(ReaderTest.Temp, "config"));
        // The format takes the securities as {0} and points quote requests at the service started
        // next.
        Environment.SetEnvironmentVariable("QUOTE_SERVICE_URL", "http://127.0.0.1:18765/finance/v2/reference?securities={0}&fields=NAME,PX_LAST,CHG_NET_1D,PX_VOLUME,LAST_UPDATE");
        servers = new[]
        {
            Python("stubs/quote_service.py --port 18765 --user api --password secret --data " + ReaderTest.Quotes),
            Python("-m http.server 18090 --bind 127.0.0.1 --directory stubs/flow"),
        };
        // There is no readiness check; one second is allowed for both processes to start
        // listening.
        Thread.Sleep(1000);
    }

    private static Process Python(string args)
    {
        // Started from the repository root so the relative script and folder paths resolve, and
        // without a shell so the handle is the server process itself.
        return Process.Start(new ProcessStartInfo("python3", args) { WorkingDirectory = ReaderTest.Root, UseShellExecute = false });
    }

    public void Dispose()
    {
        // Killed, since neither server exits on its own.
        Array.ForEach(servers, p => p.Kill());
    }
}

/// <summary>
/// Classes naming this collection share one Servers instance, and xUnit runs them one after
/// another, never in parallel.
/// </summary>
[CollectionDefinition("Reader")]
public class ReaderCollection : ICollectionFixture<Servers>
{
}

/// <summary>
/// Drives FormMain windows opened through Program against the local MariaDB, the quote service
/// stand-in and a Flow server stand-in, each on loopback, answering modal dialogs from a timer as
/// a user would. Each test class carries [Collection("Reader")].
/// </summary>
public abstract class ReaderTest : IDisposable
{
    /// <summary>
    /// Used only by the tests' own SQL; the same login and database that Saved gives the windows.
    /// </summary>
    protected const string Db = "server=localhost;user id=Updater;password=YOUR_DB_PASSWORD;database=superticker";
    public static readonly string Root = FindRoot();
    public static readonly string Temp = Path.Combine(Path.GetTempPath(), "dummyReader-tests");
    public static readonly string Quotes = Path.Combine(Temp, "quotes.json");
    protected const string FlowURL = "127.0.0.1:18090/chameleon";

    protected ReaderTest()
    {
        // BackgroundWorker posts its completion through the current synchronization context; with
        // the Windows Forms one installed, completions run on this thread during DoEvents, where
        // assertions can see them.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // The source table is not cleared, so the row a window registered earlier is found again
        // rather than added twice.
        Sql("DELETE FROM stock; DELETE FROM stock_topic; DELETE FROM sr_users_hub; DELETE FROM agent_status");
        WriteQuotes();
        Globals.exit = false;
        Globals.instances.Clear();
    }

    public void Dispose()
    {
        // Makes each closing window save its settings into Globals.instances, as on exit, instead
        // of asking to delete them.
        Globals.exit = true;
        // Copied first, because closing a form removes it from OpenForms.
        Application.OpenForms.OfType<FormMain>().ToList().ForEach(f => f.Close());
        // A tray icon left docked keeps the test host from exiting where a tray runs.
        ((NotifyIcon)typeof(Program).GetField("notifyIcon", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Dispose();
        // Lets the pending close and dispose messages run before the next test starts.
        Application.DoEvents();
        Globals.exit = false;
    }

    private static string FindRoot()
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
        {
            // BaseDirectory ends in a separator, which is trimmed so that each step goes up one
            // level: /r/bin/Debug/ gives /r/bin/Debug, then /r/bin.
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        return dir;
    }

    /// <summary>
    /// The quote service reads this file at every request.
    /// </summary>
    protected static void WriteQuotes(decimal applePrice = 195.12m)
    {
        // Three symbols with the same last-update time; only the first one's price varies, 195.12
        // unless given.
        File.WriteAllText(Quotes, "{\"AAPL:US\": {\"NAME\": \"Apple Inc\", \"PX_LAST\": " + applePrice + ", \"CHG_NET_1D\": 1.35, \"PX_VOLUME\": 5000, \"LAST_UPDATE\": \"2026-12-11 16:00:00\"}," +
            "\"MSFT:US\": {\"NAME\": \"Microsoft Corp\", \"PX_LAST\": 431.5, \"CHG_NET_1D\": -2.1, \"PX_VOLUME\": 6000, \"LAST_UPDATE\": \"2026-12-11 16:00:00\"}," +
            "\"IBM:US\": {\"NAME\": \"IBM\", \"PX_LAST\": 221.03, \"CHG_NET_1D\": 0.42, \"PX_VOLUME\": 7000, \"LAST_UPDATE\": \"2026-12-11 16:00:00\"}}");
    }

    /// <summary>
    /// Settings that reach the test database and both local servers; name, database password and
    /// content group can vary.
    /// </summary>
    protected static Instance Saved(string name = "Test", string password = "YOUR_DB_PASSWORD", string group = "Global")
    {
        return new Instance
        {
            name = name, MySQLServer = "localhost", MySQLUserid = "Updater", MySQLPassword = password, DatabaseName = "superticker",
            clockInterval = 120, enabled = true, flowURL = FlowURL, contentGroup = group, apiUserid = "api", apiPassword = "secret",
        };
    }

    /// <summary>
    /// Opens a window as Program does and waits for its background connection.
    /// </summary>
    protected static FormMain Open(Instance instance)
    {
        var form = Program.NewInstance(instance);
        Loaded(form);
        return form;
    }

    protected static void Loaded(FormMain form)
    {
        // The loading worker holds the window's first database connection and source registration.
        Pump(() => !Get<BackgroundWorker>(form, "bgWorkerLoading").IsBusy);
    }

    protected static void Pump(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            // Fails the test after 60 seconds instead of hanging.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    protected static object Field(object target, string name)
    {
        // GetField does not return private fields declared on a base type, so each type up the
        // chain is searched; message boxes and file dialogs keep their parts in such fields.
        for (var type = target.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                return field.GetValue(target);
            }
        }
        throw new MissingFieldException(name);
    }

    protected static T Get<T>(FormMain form, string name)
    {
        return (T)Field(form, name);
    }

    protected static void Raise(object target, string method, EventArgs e)
    {
        // Looks up the non-public overload whose single parameter is exactly e's type, such as
        // OnKeyUp with KeyEventArgs or OnClick and OnTick with EventArgs.
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
    }

    protected static void ShowPage(FormMain form, string page)
    {
        // The page view derives from TabControl, so it is read as one; DoEvents lets the
        // page-change handlers run before returning.
        var pages = Get<TabControl>(form, "radPageViewMain");
        pages.SelectedTab = Get<TabPage>(form, page);
        Application.DoEvents();
    }

    /// <summary>
    /// Runs act while a timer answers each message box with answer and fills each file dialog
    /// with fileName; returns the texts of the message boxes.
    /// </summary>
    protected static List<string> Answer(Action act, DialogResult answer = DialogResult.OK, FileDialog dialog = null, string fileName = null)
    {
        var texts = new List<string>();
        // This timer ticks on the test thread; a modal message box or file dialog runs its own
        // message loop, so ticks keep firing while act is blocked inside it.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Mono's message box form keeps its text and buttons in private fields; the list is
            // copied because clicking closes the form.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                texts.Add((string)Field(box, "msgbox_text"));
                ((Button[])Field(box, "buttons")).First(b => b != null && b.Text.Replace("&", "") == answer.ToString()).PerformClick();
            }
            // The file dialog's inner form is visible only while the dialog is open.
            if (dialog != null && ((Form)Field(dialog, "form")).Visible)
            {
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            }
        };
        timer.Start();
        try
        {
            act();
        }
        finally
        {
            // Disposed even when act throws, so no later dialog is answered by it.
            timer.Dispose();
        }
        return texts;
    }

    protected static List<string> Click(FormMain form, string button, DialogResult answer = DialogResult.OK)
    {
        return Answer(() => Get<Button>(form, button).PerformClick(), answer);
    }

    protected static string[] Grid(FormMain form)
    {
        return Get<DataGridView>(form, "gridStocks").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
    }

    /// <summary>
    /// The status light is plain green when on and plain red when off.
    /// </summary>
    protected static bool StatusOn(FormMain form)
    {
        // Samples the pixel at (5,5); a green channel above 100 counts as on.
        return ((System.Drawing.Bitmap)Get<PictureBox>(form, "pictureBoxDBStatus").Image).GetPixel(5, 5).G > 100;
    }

    protected static object Sql(string sql, params object[] values)
    {
        using (var conn = new MySqlConnection(Db))
        using (var cmd = new MySqlCommand(sql, conn))
        {
            // Values bind as @p0, @p1 and so on by position, and one name may appear several times
            // in the SQL.
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            conn.Open();
            // Gives the first column of the first row, or null when the statements return no rows,
            // as with INSERT.
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>
    /// A topic of the Bloomberg source, which the opened window has registered.
    /// </summary>
    protected static int Topic(string market, object hubID = null)
    {
        // The SELECT yields no row until a window has added the source, so Topic is called only
        // after Open; a null hubID leaves the topic without a hub.
        Sql("INSERT INTO stock_topic (market, broadcastName, sourceID, hubID) SELECT @p0, @p0, id, @p1 FROM source WHERE name='Bloomberg'", market, hubID);
        // MAX(id) is the row just added, as tests in the collection never run in parallel.
        return Convert.ToInt32(Sql("SELECT MAX(id) FROM stock_topic"));
    }

    protected static void Stock(int topicID, string symbol, decimal price = 1m, int volume = 1, string lastTrade = "2026-01-01 00:00:00")
    {
        // The symbol fills name, symbol and data feed symbol alike; the price change is always 0.
        Sql("INSERT INTO stock (name, symbol, datafeedChar, price, priceChange, volume, lastTrade, topicID) VALUES (@p0, @p0, @p0, @p1, 0, @p2, @p3, @p4)",
            symbol, price, volume, lastTrade, topicID);
    }
}
