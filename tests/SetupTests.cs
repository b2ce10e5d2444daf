/*
 * Tests the setup and topics pages: fetching database settings from the Flow server, content
 * groups, the instance name, adding topics, listing stocks per topic, the retry probe while the
 * database refuses a login, and the error log. Windows open from saved settings, changes go
 * through the controls and buttons, and outcomes are checked in the controls, the returned
 * settings, the tables or the error log file. One test creates and drops a database user through
 * the root account, so it needs a machine where the command-line client can log in as root.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLSoft;
using dummyReader;
using Xunit;

[Collection("Reader")]
public class SetupTests : ReaderTest
{
    private static string[] Items(FormMain form, string combo)
    {
        return Get<ComboBox>(form, combo).Items.Cast<string>().ToArray();
    }

    /// <summary>
    /// Runs SQL as the database's root, which only the CLI on this machine may log in as.
    /// </summary>
    private static void AsRoot(string sql)
    {
        // The SQL is passed in double quotes, so it may hold single quotes but no double quotes;
        // the exit code is not checked.
        Process.Start(new ProcessStartInfo("mariadb", "-e \"" + sql + "\"") { UseShellExecute = false }).WaitForExit();
    }

    [Fact]
    public void GetDbInfoFillsServerAndDatabaseFromTheFlowServerAndTestsTheConnection()
    {
        var form = Open(Saved());
        ShowPage(form, "radPageSetup");
        var server = Get<TextBox>(form, "textBoxMysqlServer");
        var database = Get<TextBox>(form, "textBoxMysqlDatabase");
        var url = Get<TextBox>(form, "textBoxFlowURL");
        // Both fields start wrong, so the values checked below must come from the Flow server's
        // preferences.
        server.Text = database.Text = "elsewhere";

        Assert.Equal(new[] { "Successful connection to database." }, Click(form, "radButtonGetDBInfo"));
        Assert.Equal(new[] { "localhost", "superticker" }, new[] { server.Text, database.Text });

        url.Text = "";
        Assert.Equal(new[] { "Please enter a Flow URL" }, Click(form, "radButtonGetDBInfo"));
        // A path the Flow server does not serve leaves no preferences to read, which gives the
        // error message.
        url.Text = "127.0.0.1:18090/nowhere";
        Assert.Equal(new[] { "Couldn't get attributes from that url" }, Click(form, "radButtonGetDBInfo"));
    }

    [Fact]
    public void AContentGroupLimitsTheTopicsToItsHubAndGlobalToTopicsWithoutOne()
    {
        // East and West both exist, so the content group choice has more than one hub to pick
        // from.
        Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('East'), ('West')");
        var form = Open(Saved(group: "East"));
        Topic("World");
        Topic("Tokyo", Sql("SELECT ID FROM sr_users_hub WHERE hub_name='East'"));

        ShowPage(form, "radPageQuotes");
        // Group East lists only the topic tied to its hub; under Global only World, the topic with
        // no hub, is listed.
        Assert.Equal(new[] { "Tokyo" }, Items(form, "comboBoxTopics"));

        ShowPage(form, "radPageSetup");
        Get<ComboBox>(form, "comboBoxContentGroup").SelectedItem = "Global";
        ShowPage(form, "radPageQuotes");
        Assert.Equal(new[] { "World" }, Items(form, "comboBoxTopics"));
        Assert.Equal("Global", form.GetInstance().contentGroup);
    }

    [Fact]
    public void TheInstanceNameSetsTheTitleAndIsSaved()
    {
        var form = Open(Saved());
        ShowPage(form, "radPageSetup");

        Get<TextBox>(form, "textBoxInstance").Text = "Renamed";

        Assert.Equal("Renamed", form.Text);
        Assert.Equal("Renamed", form.GetInstance().name);
    }

    [Fact]
    public void AddTopicStoresItForThisSourceAndGroupAndRefusesRepeatsAndEmptyNames()
    {
        Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('East')");
        var form = Open(Saved(group: "East"));
        ShowPage(form, "radPageTopics");
        var topic = Get<TextBox>(form, "textBoxTopic");

        // Padding is trimmed, and the topic is tied to the window's source and to the East hub of
        // its group.
        topic.Text = " Asia ";
        Assert.Empty(Click(form, "buttonAddTopic"));
        Assert.Equal("Asia", Sql("SELECT market FROM stock_topic t JOIN source s ON s.id=t.sourceID AND s.name='Bloomberg' " +
            "JOIN sr_users_hub h ON h.ID=t.hubID AND h.hub_name='East'"));

        topic.Text = "Asia";
        Assert.Equal(new[] { "Topic: Asia already exists" }, Click(form, "buttonAddTopic"));
        // A name that is only spaces is refused like an empty one; neither refusal adds a row.
        topic.Text = "  ";
        Assert.Equal(new[] { "Topic string invalid" }, Click(form, "buttonAddTopic"));
        Assert.Equal(1L, Sql("SELECT COUNT(*) FROM stock_topic"));
    }

    [Fact]
    public void PickingATopicListsItsStocks()
    {
        var form = Open(Saved());
        Stock(Topic("Banks"), "JPM:US");
        int tech = Topic("Tech");
        Stock(tech, "MSFT:US");
        Stock(tech, "AAPL:US");
        // A row with no data feed symbol, which the grid leaves out.
        Sql("INSERT INTO stock (name, symbol, price, priceChange, volume, lastTrade, topicID) VALUES ('Old', 'OLD', 0, 0, 0, NOW(), @p0)", tech);

        ShowPage(form, "radPageQuotes");
        // Banks is created first and so is shown when the page opens.
        Assert.Equal(new[] { "JPM:US" }, Grid(form));

        Get<ComboBox>(form, "comboBoxTopics").SelectedItem = "Tech";
        // MSFT:US was inserted before AAPL:US, yet the grid lists AAPL:US first.
        Assert.Equal(new[] { "AAPL:US", "MSFT:US" }, Grid(form));
    }

    [Fact]
    public void TheRetryProbeTurnsTheStatusOnOnceTheDatabaseAnswers()
    {
        // With the user gone, the window's first login fails, leaving the status off and the retry
        // timer running.
        AsRoot("DROP USER IF EXISTS 'Retry'@'%'");
        var instance = Saved();
        instance.MySQLUserid = "Retry";
        var form = Open(instance);
        var timer = Get<Timer>(form, "timerTestDatabase");
        Assert.False(StatusOn(form));
        Assert.True(timer.Enabled);

        AsRoot("CREATE USER 'Retry'@'%' IDENTIFIED BY 'YOUR_DB_PASSWORD'; GRANT ALL ON superticker.* TO 'Retry'@'%'");
        try
        {
            // The tick is raised directly rather than waiting for the timer's interval.
            Raise(timer, "OnTick", EventArgs.Empty);
            Pump(() => !Get<BackgroundWorker>(form, "bgWorkerTestDatabase").IsBusy);
        }
        finally
        {
            // Dropped in finally, so a failed probe does not leave the user for later runs.
            AsRoot("DROP USER 'Retry'@'%'");
        }

        Assert.True(StatusOn(form));
        Assert.False(timer.Enabled);
    }

    [Fact]
    public void AFailureLandsInTheErrorLogWithTheInstanceName()
    {
        Open(Saved("Logged", password: "wrong"));

        // Open has already waited for the loading worker, so the failed connection is logged by
        // then, prefixed with the instance name.
        Assert.Contains("Logged: Error connecting to the database", File.ReadAllText(ErrorLog.FileName));
    }
}
