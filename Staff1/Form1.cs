/*
 * Lets staff pick a passport that has no chip serial number recorded, look up its file number, and
 * write its fields onto the card in the reader. Loading the form fills the drop-down from the
 * "Passport Data" ODBC source. Go stores the chosen record's file number in the fNo2 label. Write
 * reads that label text, so Go must run first. Write copies each field from PassportInfo into one
 * shared buffer, saves it as a named card file through writeFile, and only then records the card
 * serial against the file number.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Drawing;
using System.Text;
using garmenix;
using CardReader;

namespace Staff1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            OdbcConnection conn = null;
            OdbcCommand cmd = null;
            OdbcDataReader reader = null;
            string cs = @"dsn=Passport Data;uid=app_user;pwd=<password>;";
            conn = new OdbcConnection(cs);
            cmd = conn.CreateCommand();
            // Only passports with no chip serial yet are listed. The list is filled only here, so
            // a passport just written stays listed until the form is opened again.
            cmd.CommandText = "SELECT passport_no FROM pdata where passport_no IS NOT NULL and chip_serial_no IS NULL";
            conn.Open();
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                newPassNo.Items.Add(reader.GetValue(0).ToString());
            }
            conn.Close();
        }

        /// <summary>
        /// Does nothing until a passport is picked in newPassNo.
        /// </summary>
        private void go_Click(object sender, EventArgs e)
        {
            if (newPassNo.SelectedItem == null)
                return;
            OdbcConnection conn = null;
            OdbcCommand cmd = null;
            OdbcDataReader reader = null;
            string cs = @"dsn=Passport Data;uid=app_user;pwd=<password>;";
            conn = new OdbcConnection(cs);
            cmd = conn.CreateCommand();
            // The ? placeholder is positional in ODBC, so the parameter name added below has no
            // effect; only its order counts.
            cmd.CommandText = "SELECT file_number, passport_no FROM pdata WHERE passport_no = ?";
            cmd.Parameters.AddWithValue("@passport_no", newPassNo.SelectedItem.ToString());
            conn.Open();
            reader = cmd.ExecuteReader();
            // The return value of Read is not checked, so the two GetValue calls read the first
            // matching row.
            reader.Read();
            fNo2.Text = reader.GetValue(0).ToString();
            pNo2.Text = reader.GetValue(1).ToString();
            conn.Close();
            // The file number shown in fNo2 is passed on to EVVITOR1.Form2.
            new EVVITOR1.Form2(fNo2.Text).Show();
        }

        /// <summary>
        /// Writes the fields of the passport that Go shows on the card in the reader, one file a
        /// field, and records the card's chip serial number.
        /// </summary>
        unsafe private void write_Click(object sender, EventArgs e)
        {
            OdbcConnection conn = null;
            OdbcCommand cmd = null;
            PassportInfo info = null;
            byte[] fileNo, buffer;
            int i, len, nOthers;
            string serial = Card.SerialNumber();
            if (serial == null)
            {
                alert.Image = SystemIcons.Warning.ToBitmap();
                progress.AppendText("No card in the reader\n");
                return;
            }
            alert.Image = null;
            csn.Text = serial;
            info = new PassportInfo();
            // The trailing "\0" makes the file number a zero-terminated byte string for the sbyte*
            // getters.
            fileNo = Encoding.ASCII.GetBytes(fNo2.Text + "\0");
            // One 1024-byte buffer is reused for every field, so each writeFile must run before
            // the next getter overwrites it.
            buffer = new byte[1024];
            // fixed pins both arrays so the pointers stay valid while the getters fill buf.
            fixed (byte* f = fileNo, buf = buffer)
            {
                sbyte* fno = (sbyte*)f;
                info.getTruncatedName(fno, buf);
                // These first six fields are written with fixed byte lengths; the getters' return
                // values are not used.
                writeFile("TruncatedName", buffer, 39);
                info.getDocNumber(fno, buf);
                writeFile("DocNumber", buffer, 9);
                info.getNationality(fno, buf);
                writeFile("Nationality", buffer, 3);
                info.getDOB(fno, buf);
                writeFile("DOB", buffer, 6);
                info.getSex(fno, buf);
                writeFile("Sex", buffer, 1);
                info.getDOE(fno, buf);
                writeFile("DOE", buffer, 6);
                // From here on, the getter's return value gives the byte count to write.
                writeFile("FullName", buffer, info.getFullName(fno, buf));
                // The return value is the number of other names; each one is then written as
                // OtherName1, OtherName2 and so on.
                nOthers = info.getNumOtherNames(fno, buf, &len);
                for (i = 0; i < nOthers; i++)
                    writeFile("OtherName" + (i + 1), buffer, info.getOtherName(fno, buf, i));
                writeFile("FullDOB", buffer, info.getFullDOB(fno, buf));
                writeFile("PlaceBirth", buffer, info.getPlaceBirth(fno, buf));
                writeFile("PermAddr", buffer, info.getPermAddr(fno, buf));
                writeFile("DateIssue", buffer, info.getDateIssue(fno, buf));
                writeFile("TimestampPers", buffer, info.getTimestampPers(fno, buf));
                writeFile("PlaceIssue", buffer, info.getPlaceIssue(fno, buf));
                // A returned length of zero means that name is left off the card.
                if ((len = info.getFathersName(fno, buf)) != 0)
                    writeFile("FathersName", buffer, len);
                if ((len = info.getMothersName(fno, buf)) != 0)
                    writeFile("MothersName", buffer, len);
                if ((len = info.getSpouseName(fno, buf)) != 0)
                    writeFile("SpouseName", buffer, len);
                if (info.getOldPassportNum(fno, (sbyte*)buf) != 0)
                {
                    // The length is found by counting bytes up to the first zero, for example 4
                    // for "AB12" followed by 0.
                    for (len = 0; buf[len] != 0; len++) ;
                    writeFile("OldPassportNum", buffer, len);
                }
            }
            string cs = @"dsn=Passport Data;uid=app_user;pwd=<password>;";
            conn = new OdbcConnection(cs);
            cmd = conn.CreateCommand();
            // The serial is saved only after all card files are written, keyed by the file number
            // that Go showed.
            cmd.CommandText = "UPDATE pdata SET chip_serial_no = ? WHERE file_number = ?";
            cmd.Parameters.AddWithValue("@chip_serial_no", serial);
            cmd.Parameters.AddWithValue("@file_number", fNo2.Text);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            progress.AppendText("Card done: " + serial + "\n");
        }

        /// <summary>
        /// Writes the first length bytes of data as the card file called name, then logs that name
        /// in the progress box.
        /// </summary>
        private void writeFile(string name, byte[] data, int length)
        {
            Card.WriteFile(name, data, length);
            progress.AppendText(name + " written\n");
        }
    }
}
