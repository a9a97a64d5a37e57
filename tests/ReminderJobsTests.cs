/*
 * Drives the main window against a fresh SQLite file for each test. The constructor deletes the
 * file, creates allReminder from a script, inserts three rows (two today, one next January) and
 * shows the app, whose Load opens the reminders window. Tests find that window through
 * Application.OpenForms, press buttons with PerformClick and read the grid as "date time" strings.
 * Dispose disposes every open form, so the next test starts with none.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Remider_Application;
using Xunit;

public class ReminderJobsTests : IDisposable
{
    // The test assembly's App.config points AccessConnection at this file.
    const string Database = "Reminders.Tests.db";
    static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    static readonly string[] TodaysReminders = { Today + " 08:30", Today + " 10:00" };
    /// <summary>
    /// Year + 1 keeps this row after today on any run date, so the today query never returns it.
    /// </summary>
    static readonly string NextJanuary = (DateTime.Today.Year + 1) + "-01-05";
    readonly FrmReminderApp app = new FrmReminderApp();

    public ReminderJobsTests()
    {
        File.Delete(Database);
        Execute(File.ReadAllText("../allReminder.sql"));
        // Dentist at 10:00 goes in before Milk at 08:30, so a grid in time order shows sorting by
        // the query rather than insertion order.
        Execute("insert into allReminder (ReminderMessage, ReminderDate, ReminderTime) values (?, ?, ?), (?, ?, ?), (?, ?, ?)",
            "Dentist", Today, "10:00", "Milk", Today, "08:30", "Rent", NextJanuary, "09:00");
        app.Show();
    }

    public void Dispose()
    {
        // ToList copies the list first, because disposing a form removes it from OpenForms while
        // the loop runs.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
    }

    static void Execute(string sql, params object[] values)
    {
        using (SqliteConnection conn = new SqliteConnection("Data Source=" + Database))
        {
            conn.Open();
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            foreach (object value in values)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            }
            cmd.ExecuteNonQuery();
        }
    }

    static frmRemindersForToday Reminders()
    {
        // Single throws if no reminders window or more than one is open.
        return Application.OpenForms.OfType<frmRemindersForToday>().Single();
    }

    static void Click(Form form, string button)
    {
        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
    }

    static string[] Rows(Form form)
    {
        DataGridView grid = (DataGridView)form.Controls.Find("dgrdReminders", true)[0];
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ReminderDate"].Value + " " + r.Cells["ReminderTime"].Value).ToArray();
    }

    /// <summary>
    /// The today views are not checked for order, so their rows are sorted before comparing.
    /// </summary>
    static string[] SortedRows(Form form)
    {
        return Rows(form).OrderBy(r => r).ToArray();
    }

    [Fact]
    public void StartOpensTheRemindersWindowWithTodaysRows()
    {
        Assert.True(app.Visible);
        Assert.True(Reminders().Visible);
        Assert.Equal(TodaysReminders, SortedRows(Reminders()));
    }

    [Fact]
    public void AllRemindersOrdersByDateThenTimeAndTodaysReminderReplacesThem()
    {
        frmRemindersForToday reminders = Reminders();
        Click(reminders, "btnAllReminders");
        // Compared unsorted: the rows must arrive ordered by date, then time.
        Assert.Equal(new[] { Today + " 08:30", Today + " 10:00", NextJanuary + " 09:00" }, Rows(reminders));
        Click(reminders, "btnReminderToday");
        Assert.Equal(TodaysReminders, SortedRows(reminders));
    }

    [Fact]
    public void OkAndMinimizeHideTheWindowAndTheMainWindowShowsItAgain()
    {
        frmRemindersForToday reminders = Reminders();
        Click(reminders, "btnOK");
        Assert.False(reminders.Visible);
        Click(app, "btnShowReminders");
        Assert.Same(reminders, Reminders());
        Assert.True(reminders.Visible);
        // Asks the window manager to minimize it, as the title bar button does.
        reminders.WindowState = FormWindowState.Minimized;
        // Minimizing completes through the window manager, so this polls up to 50 times 100 ms (5
        // s), pumping messages with DoEvents so the window's reaction can run.
        for (int i = 0; i < 50 && reminders.Visible; i++)
        {
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
        }
        Assert.False(reminders.Visible);
        Click(app, "btnShowReminders");
        Assert.True(Reminders().Visible);
        Assert.Equal(TodaysReminders, SortedRows(Reminders()));
    }

    [Fact]
    public void ClosingHidesAndMinimizesAndTheMainWindowOpensANewOne()
    {
        frmRemindersForToday reminders = Reminders();
        reminders.Close();
        Assert.False(reminders.Visible);
        // Close leaves the form minimized and hidden but not disposed, and that state makes the
        // main window create a new one.
        Assert.Equal(FormWindowState.Minimized, reminders.WindowState);
        Click(app, "btnShowReminders");
        Assert.NotSame(reminders, Reminders());
        Assert.True(Reminders().Visible);
        Assert.Equal(TodaysReminders, SortedRows(Reminders()));
    }

    [Fact]
    public void AMissingTableIsShownAndTheGridKeepsItsRows()
    {
        frmRemindersForToday reminders = Reminders();
        Execute("drop table allReminder");
        Form messageBox = null;
        // A message box blocks inside PerformClick. This Windows Forms timer still ticks in the
        // box's message loop, finds it as the extra open form and closes it so the click returns.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            messageBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != app && f != reminders);
            if (messageBox != null)
            {
                timer.Stop();
                messageBox.Close();
            }
        };
        timer.Start();
        Click(reminders, "btnAllReminders");
        // Null here means no message box appeared.
        Assert.NotNull(messageBox);
        Assert.Equal(TodaysReminders, SortedRows(reminders));
    }
}
