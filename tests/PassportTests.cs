/*
 * Drives the passport forms end to end through controls found by name, checking labels, the record
 * view, files written to the card folder and values in the ODBC database. GoOn selects a passport
 * and presses Go, so the write button has a record to act on. NewCardFolder must run before a
 * write, because the card folder is read from CARD_DIR on every card call. The write test stores a
 * chip serial on FN1001 and clears it in finally, so the load test still lists that passport among
 * those without a chip.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EVVITOR1;
using garmenix;
using Staff1;
using Xunit;

// The forms share one database and one card folder, so the tests run one at a time.
public class PassportTests
{
    static T Find<T>(Control form, string name) where T : Control
    {
        // Searches child controls recursively and takes the first match. A missing name throws on
        // the index, and a wrong type throws on the cast.
        return (T)form.Controls.Find(name, true)[0];
    }

    // Shows the main window, picks the passport and presses Go, then closes the record view Go opens.
    static Form1 GoOn(string passportNo)
    {
        Form1 form = new Form1();
        form.Show();
        Find<ComboBox>(form, "newPassNo").SelectedItem = passportNo;
        Find<Button>(form, "go").PerformClick();
        // ToList copies the list first, because closing a form removes it from OpenForms while it
        // is being enumerated.
        foreach (Form2 view in Application.OpenForms.OfType<Form2>().ToList())
            view.Close();
        return form;
    }

    static object Sql(string user, string sql, string fileNo)
    {
        using (OdbcConnection conn = new OdbcConnection("dsn=Passport Data;" + user))
        {
            OdbcCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // ODBC binds parameters by position to the '?' marker, so the name is not used. Every
            // query here has exactly one marker, and fileNo fills it.
            cmd.Parameters.AddWithValue("@file_number", fileNo);
            conn.Open();
            // Returns the first column of the first row: DBNull for a NULL value, and null when no
            // row matches.
            return cmd.ExecuteScalar();
        }
    }

    static string ChipSerial(string fileNo)
    {
        // A NULL serial comes back as DBNull, whose ToString is "", which is why the no-card test
        // expects an empty string. A file number with no row gives null and throws here.
        return Sql("uid=pdviewer;pwd=YOUR_PASSWORD;", "SELECT chip_serial_no FROM pdata WHERE file_number = ?", fileNo).ToString();
    }

    static string NewCardFolder(string serial)
    {
        // A random folder per test keeps files from one run out of another run's checks.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        // A null serial writes no CSN file, which the card code reads as no card in the reader.
        if (serial != null)
            File.WriteAllText(Path.Combine(dir, "CSN"), serial);
        // The variable is process-wide, so it also applies to any form created afterwards.
        Environment.SetEnvironmentVariable("CARD_DIR", dir);
        return dir;
    }

    [Fact]
    public void OnLoadTheListHoldsThePassportsWithoutAChip()
    {
        using (Form1 form = new Form1())
        {
            form.Show();
            ComboBox list = Find<ComboBox>(form, "newPassNo");
            // Sorting makes the check independent of the order in which the list was filled.
            Assert.Equal(new[] { "K4821937", "M7315208" }, list.Items.Cast<string>().OrderBy(s => s));
        }
    }

    [Fact]
    public void GoShowsThePassportAndOpensItsRecord()
    {
        using (Form1 form = new Form1())
        {
            form.Show();
            // With nothing selected, Go shows "Not Available" and opens no record view.
            Find<Button>(form, "go").PerformClick();
            Assert.Equal("Not Available", Find<Label>(form, "fNo2").Text);
            Assert.Empty(Application.OpenForms.OfType<Form2>());

            Find<ComboBox>(form, "newPassNo").SelectedItem = "K4821937";
            Find<Button>(form, "go").PerformClick();
            Assert.Equal("FN1001", Find<Label>(form, "fNo2").Text);
            Assert.Equal("K4821937", Find<Label>(form, "pNo2").Text);

            Form2 view = Application.OpenForms.OfType<Form2>().Single();
            Assert.Equal("FN1001", view.fileNo);
            Assert.Equal("ANIL KUMAR SHARMA", Find<Label>(view, "hName2").Text);
            Assert.Equal("1985-07-22", Find<Label>(view, "dob2").Text);
            Assert.Equal("IND", Find<Label>(view, "nation2").Text);
            Assert.Equal("RAMESH CHANDRA SHARMA", Find<Label>(view, "fName2").Text);
            Assert.Equal("", Find<Label>(view, "sName2").Text);
            Assert.NotNull(Find<PictureBox>(view, "image").Image);
            // Closing a form that was shown modelessly disposes it, which the next assertion
            // checks.
            Find<Button>(view, "button1").PerformClick();
            Assert.True(view.IsDisposed);
        }
        // An unknown file number fills the fields with "Not Available".
        using (Form2 none = new Form2("FN9999"))
        {
            none.Show();
            Assert.Equal("Not Available", Find<Label>(none, "fName2").Text);
        }
    }

    [Fact]
    public void WriteFilesOnCardWritesEachFieldAndRecordsTheSerial()
    {
        string card = NewCardFolder("04E1C2D3A4B5F6");
        try
        {
            using (Form1 form = GoOn("K4821937"))
            {
                Find<Button>(form, "write").PerformClick();
                Func<string, string> read = name => Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(card, name)));
                Assert.Equal("SHARMA<<ANIL<KUMAR<<<<<<<<<<<<<<<<<<<<<", read("TruncatedName"));
                // The written length includes the trailing NUL byte.
                Assert.Equal("K4821937\0", read("DocNumber"));
                Assert.Equal("IND", read("Nationality"));
                // The date 1985-07-22 is written as two-digit-year "850722" here and as "19850722"
                // in FullDOB.
                Assert.Equal("850722", read("DOB"));
                Assert.Equal("M", read("Sex"));
                Assert.Equal("360314", read("DOE"));
                Assert.Equal("ANIL KUMAR SHARMA", read("FullName"));
                // The order of the other names is not fixed, so they are sorted before comparing.
                // A third name must not be written.
                Assert.Equal(new[] { "A K SHARMA", "ANIL K SHARMA" }, new[] { read("OtherName1"), read("OtherName2") }.OrderBy(s => s));
                Assert.False(File.Exists(Path.Combine(card, "OtherName3")));
                Assert.Equal("19850722", read("FullDOB"));
                Assert.Equal("JAIPUR", read("PlaceBirth"));
                Assert.Equal("12 MG ROAD, JAIPUR, RAJASTHAN 302001", read("PermAddr"));
                Assert.Equal("20260315", read("DateIssue"));
                Assert.Equal("20260315104207", read("TimestampPers"));
                Assert.Equal("DELHI", read("PlaceIssue"));
                Assert.Equal("RAMESH CHANDRA SHARMA", read("FathersName"));
                Assert.Equal("SUNITA SHARMA", read("MothersName"));
                // A name that is not found leaves no file on the card.
                Assert.False(File.Exists(Path.Combine(card, "SpouseName")));
                Assert.Equal("H1234567", read("OldPassportNum"));

                Assert.Equal("04E1C2D3A4B5F6", Find<Label>(form, "csn").Text);
                Assert.Null(Find<PictureBox>(form, "alert").Image);
                Assert.Contains("OldPassportNum written", form.progress.Text);
                Assert.Equal("04E1C2D3A4B5F6", ChipSerial("FN1001"));
            }
        }
        finally
        {
            // Runs even when an assertion fails, so FN1001 returns to the no-chip list.
            Sql("uid=app_user;pwd=<password>;", "UPDATE pdata SET chip_serial_no = NULL WHERE file_number = ?", "FN1001");
            Directory.Delete(card, true);
        }
    }

    // The write reads the names through PassportInfo; each one it finds must close its connection.
    // Each PassportInfo holds its last connection, so the count does not wait on the collector.
    [Fact]
    public unsafe void NamesFoundLeaveNoConnectionOpen()
    {
        PassportInfo father = new PassportInfo(), mother = new PassportInfo(), spouse = new PassportInfo();
        // Output buffer for each name; it must be large enough for the longest one returned.
        byte* name = stackalloc byte[1024];
        // Pinned and NUL-terminated, because the methods take a C-style string pointer.
        fixed (byte* fileNo = Encoding.ASCII.GetBytes("FN1002\0"))
        {
            Assert.Equal(10, father.getFathersName((sbyte*)fileNo, name));
            Assert.Equal(10, mother.getMothersName((sbyte*)fileNo, name));
            Assert.Equal(11, spouse.getSpouseName((sbyte*)fileNo, name));
        }
        // Counts server sessions for dbuser. The query's own connection accounts for the single
        // expected session, so one left open by the three calls raises the count. COUNT(*) arrives
        // as a long, so the expected value is 1L.
        Assert.Equal(1L, Sql("uid=dbuser;pwd=<password>;", "SELECT COUNT(*) FROM information_schema.processlist WHERE user = ?", "dbuser"));
        // Keeps the three objects reachable until after the count, so collection cannot affect the
        // result.
        GC.KeepAlive(new[] { father, mother, spouse });
    }

    [Fact]
    public void WriteWithNoCardWarnsAndWritesNothing()
    {
        string card = NewCardFolder(null);
        try
        {
            using (Form1 form = GoOn("M7315208"))
            {
                Find<Button>(form, "write").PerformClick();
                Assert.NotNull(Find<PictureBox>(form, "alert").Image);
                Assert.Contains("No card", form.progress.Text);
                Assert.Equal("Chip Serial Number", Find<Label>(form, "csn").Text);
                Assert.Empty(Directory.GetFiles(card));
                // The serial stays NULL, which ChipSerial turns into "".
                Assert.Equal("", ChipSerial("FN1002"));
            }
        }
        finally
        {
            Directory.Delete(card, true);
        }
    }
}
