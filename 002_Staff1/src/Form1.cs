using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;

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
            // The list is filled once at load, so it does not change while the form stays open.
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
        /// Expects a passport to be picked in newPassNo first; with none selected, SelectedItem is
        /// null.
        /// </summary>
        private void go_Click(object sender, EventArgs e)
        {
            OdbcConnection conn = null;
            OdbcCommand cmd = null;
            OdbcDataReader reader = null;
            string cs = @"dsn=Passport Data;uid=app_user;pwd=<password>;";
            conn = new OdbcConnection(cs);
            cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT file_number, passport_no FROM pdata WHERE passport_no = ?";
            // ODBC binds parameters by position to each "?", not by name, so parameters must be
            // added in the same order as the markers.
            cmd.Parameters.AddWithValue("@passport_no", newPassNo.SelectedItem.ToString());
            conn.Open();
            reader = cmd.ExecuteReader();
            reader.Read();
            fNo2.Text = reader.GetValue(0).ToString();
            pNo2.Text = reader.GetValue(1).ToString();
            conn.Close();
        }
    }
}
