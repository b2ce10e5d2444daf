/*
 * Tests the quotes page of a reader window against the shared database and the local quote
 * service, which reads its quote file on each request. Each test opens a window from saved
 * settings before creating topics, because a topic can only be inserted once the window has
 * registered its source row. Stocks are written straight into the tables and the page is shown
 * afterwards. Actions go through the form's own buttons, key handler and dialogs, and results are
 * checked both in the controls and with SQL on the stock table.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dummyReader;
using Xunit;

[Collection("Reader")]
public class QuotesTests : ReaderTest
{
    /// <summary>
    /// Opens a window, adds a topic named Tech with one stock per symbol at the default price and
    /// volume, and shows the quotes page last so that its grid lists them.
    /// </summary>
    private FormMain OpenQuotes(params string[] symbols)
    {
        var form = Open(Saved());
        int topic = Topic("Tech");
        foreach (var symbol in symbols)
        {
            Stock(topic, symbol);
        }
        ShowPage(form, "radPageQuotes");
        return form;
    }

    /// <summary>
    /// The click starts the read on a background worker; pumping until it is idle also runs its
    /// completion on this thread before the caller checks anything.
    /// </summary>
    private static void ReadNow(FormMain form)
    {
        Get<Button>(form, "radButtonReadNow").PerformClick();
        Pump(() => !Get<BackgroundWorker>(form, "bgWorkerDatafeed").IsBusy);
    }

    [Fact]
    public void TheIntervalShowsTheInstancesOwnValueAndSetsTheCountdown()
    {
        var instance = Saved();
        // The saved interval is 45 rather than the helper's 120, so the spinner must show the
        // instance's own value.
        instance.clockInterval = 45;
        var form = Open(instance);
        var interval = Get<NumericUpDown>(form, "numericUpDownDatafeedInterval");
        Assert.Equal(45, interval.Value);

        // The interval is in seconds: 90 is 1 minute 30, so the countdown shows 1:30, and the
        // value is written back into the settings the window would save.
        interval.Value = 90;
        Assert.Equal("1:30", Get<TextBox>(form, "textBoxClock").Text);
        Assert.Equal(90, form.GetInstance().clockInterval);
    }

    [Fact]
    public void AddStockStoresAKnownSymbolWithItsQuoteAndRefusesUnknownOnesAndRepeats()
    {
        var form = OpenQuotes("IBM:US");
        var symbol = Get<TextBox>(form, "textBoxSymbol");

        // Padding and lower case are normalised: " aapl:us " is stored as AAPL:US, with its name,
        // the part before the colon, price and volume taken from the quote file's entry.
        symbol.Text = " aapl:us ";
        Assert.Empty(Click(form, "buttonAddStock"));
        Assert.Equal(new object[] { "Apple Inc", "AAPL", 195.12m, 5000 }, new[] { "name", "symbol", "price", "volume" }
            .Select(c => Sql("SELECT " + c + " FROM stock WHERE datafeedChar='AAPL:US'")));

        symbol.Text = "MSFT:US";
        // Releasing F5 on the form adds the typed symbol just as the button does.
        Raise(form, "OnKeyUp", new KeyEventArgs(Keys.F5));
        // Sorted, because this test does not check the grid's order.
        Assert.Equal(new[] { "AAPL:US", "IBM:US", "MSFT:US" }, Grid(form).OrderBy(s => s));

        // NOPE:US is absent from the quote file and IBM:US is already in the topic, so both are
        // refused and the table keeps its three rows.
        symbol.Text = "NOPE:US";
        Assert.Equal(new[] { "NOPE:US is an invalid symbol" }, Click(form, "buttonAddStock"));
        symbol.Text = "IBM:US";
        Assert.Equal(new[] { "IBM:US is already in the topic" }, Click(form, "buttonAddStock"));
        Assert.Equal(3L, Sql("SELECT COUNT(*) FROM stock"));
    }

    [Fact]
    public void DeleteRemovesTheSelectedRowFromGridAndTable()
    {
        var form = OpenQuotes("IBM:US", "MSFT:US");
        var grid = Get<DataGridView>(form, "gridStocks");
        // The row is found by symbol rather than a fixed index and made current, since delete acts
        // on the current row.
        grid.CurrentCell = grid[0, Array.IndexOf(Grid(form), "MSFT:US")];

        // A picture box has no PerformClick, so its protected OnClick is invoked.
        Raise(Get<PictureBox>(form, "pictureBoxDeleteStock"), "OnClick", EventArgs.Empty);

        Assert.Equal(new[] { "IBM:US" }, Grid(form));
        Assert.Equal("IBM:US", Sql("SELECT GROUP_CONCAT(datafeedChar) FROM stock"));
    }

    [Fact]
    public void ImportStoresTheNewSymbolsWithQuotesAndSaysWhenNoneIsNew()
    {
        var form = OpenQuotes("IBM:US");
        var file = Path.Combine(Temp, "import.txt");
        File.WriteAllLines(file, new[] { "AAPL:US", "IBM:US", "MSFT:US" });
        var dialog = Get<OpenFileDialog>(form, "openFileDialogExport");

        // IBM:US is already in the topic, so only AAPL:US and MSFT:US are added, with names from
        // the quote file and no message box.
        Assert.Empty(Answer(Get<Button>(form, "buttonImportStocks").PerformClick, dialog: dialog, fileName: file));
        Assert.Equal(new[] { "AAPL:US", "IBM:US", "MSFT:US" }, Grid(form).OrderBy(s => s));
        Assert.Equal("Microsoft Corp", Sql("SELECT name FROM stock WHERE datafeedChar='MSFT:US'"));

        // The same file again holds nothing new, which the window reports.
        Assert.Equal(new[] { "No stocks/quotes in text file to add" },
            Answer(Get<Button>(form, "buttonImportStocks").PerformClick, dialog: dialog, fileName: file));

        // After a failed connection test with a wrong password on the setup page, an import that
        // also holds NEW:US, unknown to the quote file, shows no message and leaves the grid at
        // three rows.
        ShowPage(form, "radPageSetup");
        Get<TextBox>(form, "textBoxMysqlPassword").Text = "wrong";
        Assert.Equal(new[] { "Could not connect to database." }, Click(form, "radButtonTestDBConnect"));
        ShowPage(form, "radPageQuotes");
        File.WriteAllLines(file, new[] { "AAPL:US", "IBM:US", "MSFT:US", "NEW:US" });
        Assert.Empty(Answer(Get<Button>(form, "buttonImportStocks").PerformClick, dialog: dialog, fileName: file));
        Assert.Equal(3, Grid(form).Length);
    }

    [Fact]
    public void ExportWritesTheGridsSymbolsOneALine()
    {
        var form = OpenQuotes("IBM:US", "MSFT:US");
        // A new name on each run, so no file is already at the path the save dialog writes to.
        var file = Path.Combine(Temp, "export-" + Guid.NewGuid() + ".txt");

        Answer(Get<Button>(form, "buttonExportStocks").PerformClick, dialog: Get<SaveFileDialog>(form, "saveFileDialogExport"), fileName: file);

        Assert.Equal(new[] { "IBM:US", "MSFT:US" }, File.ReadAllLines(file));
    }

    [Fact]
    public void ReadNowUpdatesChangedQuotesOfThisGroupAndPauseStopsTheCountdown()
    {
        // The window opens before the topics so their source row exists; Tech has no hub, matching
        // the Global group of the saved settings, while Eastern belongs to the East hub.
        var form = Open(Saved());
        int tech = Topic("Tech");
        Stock(tech, "AAPL:US", 100m);
        // MSFT:US already holds the quote file's price and trade time, but volume 1 against the
        // file's 6000.
        Stock(tech, "MSFT:US", 431.5m, 1, "2026-12-11 16:00:00");
        Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('East')");
        Stock(Topic("Eastern", Sql("SELECT ID FROM sr_users_hub")), "IBM:US", 100m);
        // AAPL:US now quotes 200 against its stored 100.
        WriteQuotes(200m);

        ReadNow(form);

        Assert.EndsWith("Feed read successfully.", Get<TextBox>(form, "textBoxStatus").Text);
        Assert.Equal("Feed read successfully.", Sql("SELECT message FROM agent_status"));
        // Worked result: AAPL:US takes 200 and 5000 from the file; IBM:US keeps 100 and 1 because
        // its topic is in another group; MSFT:US keeps volume 1, as its price and trade time
        // already matched.
        Assert.Equal("AAPL:US 200.0000 5000,IBM:US 100.0000 1,MSFT:US 431.5000 1",
            Sql("SELECT GROUP_CONCAT(datafeedChar, ' ', price, ' ', volume ORDER BY datafeedChar) FROM stock"));

        // Pausing stops the countdown timer and disables Read Now; the second click resumes so
        // that the next reads can run.
        Get<Button>(form, "radButtonPlayPause").PerformClick();
        Assert.False(Get<Timer>(form, "timerDatafeed").Enabled);
        Assert.False(Get<Button>(form, "radButtonReadNow").Enabled);

        Get<Button>(form, "radButtonPlayPause").PerformClick();
        // The quote service refuses the wrong API password, and its 401 status reaches the status
        // box.
        Get<TextBox>(form, "textBoxApiPassword").Text = "wrong";
        ReadNow(form);
        Assert.Contains("401", Get<TextBox>(form, "textBoxStatus").Text);

        // The password field is private, so reflection sets it to make the read's database
        // connection fail.
        typeof(FormMain).GetField("MySQLPassword", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "wrong");
        ReadNow(form);
        Assert.EndsWith("Could not connect to database.", Get<TextBox>(form, "textBoxStatus").Text);
    }
}
