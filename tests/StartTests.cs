/*
 * Tests drive the reader's startup, connection check and instance persistence through its Windows
 * Forms. Program.Start opens one FormMain per saved instance in Program.InstancesFile, or a single
 * default window when that file is absent, and Program.Exit closes every window while writing the
 * still-open ones back for the next Start. The "Reader" collection keeps these tests from running
 * in parallel over the shared database and Application.OpenForms.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dummyReader;
using Newtonsoft.Json;
using Xunit;

[Collection("Reader")]
public class StartTests : ReaderTest
{
    [Fact]
    public void StartOpensOneFreshWindowThatConnectsReadsGroupsAndBeats()
    {
        // With no instances file, Start falls back to one default window titled "Bloomberg
        // Reader".
        File.Delete(Program.InstancesFile);
        Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('East')");

        Program.Start();
        var form = Application.OpenForms.OfType<FormMain>().Single();
        Loaded(form);

        Assert.Equal("Bloomberg Reader", form.Text);
        Assert.True(StatusOn(form));
        // The group list is the inserted hub followed by "Global".
        Assert.Equal(new[] { "East", "Global" }, Get<ComboBox>(form, "comboBoxContentGroup").Items.Cast<string>());
        Assert.Equal("Datafeed Inactive", Sql("SELECT message FROM agent_status WHERE module='Financials'"));
    }

    [Fact]
    public void TestConnectionTurnsStatusOnAndAWrongPasswordOffWithRetryArmed()
    {
        var form = Open(Saved());
        ShowPage(form, "radPageSetup");

        Assert.Equal(new[] { "Successful connection to database." }, Click(form, "radButtonTestDBConnect"));
        Assert.True(StatusOn(form));
        // The retry timer stays off after a successful connection.
        Assert.False(Get<Timer>(form, "timerTestDatabase").Enabled);

        Get<TextBox>(form, "textBoxMysqlPassword").Text = "wrong";
        Assert.Equal(new[] { "Could not connect to database." }, Click(form, "radButtonTestDBConnect"));
        Assert.False(StatusOn(form));
        // It is armed only after the failed attempt with the wrong password.
        Assert.True(Get<Timer>(form, "timerTestDatabase").Enabled);
    }

    [Fact]
    public void ClosingAsksBeforeDeletingAndExitSavesOpenInstancesForTheNextStart()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Program.InstancesFile));
        File.WriteAllText(Program.InstancesFile, JsonConvert.SerializeObject(new[] { Saved("Alpha"), Saved("Beta") }));
        Program.Start();
        var forms = Application.OpenForms.OfType<FormMain>().ToList();
        forms.ForEach(Loaded);
        Assert.Equal(new[] { "Alpha", "Beta" }, forms.Select(f => f.Text));

        // Answering No cancels the close, so the window stays visible.
        Assert.Equal(new[] { "Are you sure you want to delete this instance?" }, Answer(forms[0].Close, DialogResult.No));
        Assert.True(forms[0].Visible);
        Answer(forms[0].Close, DialogResult.Yes);
        Assert.Single(Application.OpenForms.OfType<FormMain>());

        // Changing the interval on the surviving window before Exit shows that live edits are
        // saved, because 45 returns as clockInterval.
        Get<NumericUpDown>(forms[1], "numericUpDownDatafeedInterval").Value = 45;
        Program.Exit();
        Assert.Empty(Application.OpenForms.OfType<FormMain>());

        // Clearing Globals.exit lets the second Start run like a new launch after Exit.
        Globals.exit = false;
        Program.Start();
        var restored = Application.OpenForms.OfType<FormMain>().Single();
        Loaded(restored);
        Assert.Equal("Beta", restored.Text);
        Assert.Equal(45, restored.GetInstance().clockInterval);
    }
}
