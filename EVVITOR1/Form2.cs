/*
 * Shows one passport record from a database in a read-only details window. The constructor stores
 * the requested file number, and when the form loads, Form2_Load queries the pdata table through
 * an ODBC data source for rows with that number. It copies each column of the first row into its
 * value label, writes the portrait bytes to FaceImage.jpg and loads that file into the picture
 * box. The OK button closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EVVITOR1
{
    public class Form2 : Form
    {
        /// <summary>
        /// Read only in Form2_Load, so a value assigned after the form has loaded is never shown.
        /// </summary>
        public String fileNo;
        private System.Windows.Forms.Label mName2;
        private System.Windows.Forms.Label sName2;
        private System.Windows.Forms.Label address2;
        private System.Windows.Forms.Label nation2;
        private System.Windows.Forms.Label oldPass2;
        private System.Windows.Forms.Label auth2;
        private System.Windows.Forms.Label fName2;
        private System.Windows.Forms.Label pob2;
        private System.Windows.Forms.Label dob2;
        private System.Windows.Forms.Label sex2;
        private System.Windows.Forms.Label hName4;
        private System.Windows.Forms.Label dexpiry2;
        private System.Windows.Forms.Label dissue2;
        private System.Windows.Forms.Label pissue2;
        private System.Windows.Forms.Label oldPass1;
        private System.Windows.Forms.Label auth1;
        private System.Windows.Forms.Label fName1;
        private System.Windows.Forms.Label mName1;
        private System.Windows.Forms.Label address1;
        private System.Windows.Forms.Label nation1;
        private System.Windows.Forms.Label pob1;
        private System.Windows.Forms.Label sName1;
        private System.Windows.Forms.Label hname3;
        private System.Windows.Forms.Label dissue1;
        private System.Windows.Forms.Label dexpiry1;
        private System.Windows.Forms.Label sex1;
        private System.Windows.Forms.Label dob1;
        private System.Windows.Forms.Label pissue1;
        private System.Windows.Forms.PictureBox image;
        private System.Windows.Forms.Label hName2;
        private System.Windows.Forms.Label pNo2;
        private System.Windows.Forms.Label fNo2;
        private System.Windows.Forms.Label hName1;
        private System.Windows.Forms.Label pNo1;
        private System.Windows.Forms.Label fNo1;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.Container components = null;

        public Form2(String n)
        {
            InitializeComponent();

            fileNo = n;
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions are the bold labels ending in 1. Values go in the labels ending in 2, which
        /// start as "Not Available" (sex2 as "M/F") until Form2_Load overwrites them. This method
        /// also wires the Load and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.mName2 = new System.Windows.Forms.Label();
            this.sName2 = new System.Windows.Forms.Label();
            this.address2 = new System.Windows.Forms.Label();
            this.nation2 = new System.Windows.Forms.Label();
            this.oldPass2 = new System.Windows.Forms.Label();
            this.auth2 = new System.Windows.Forms.Label();
            this.fName2 = new System.Windows.Forms.Label();
            this.pob2 = new System.Windows.Forms.Label();
            this.dob2 = new System.Windows.Forms.Label();
            this.sex2 = new System.Windows.Forms.Label();
            this.hName4 = new System.Windows.Forms.Label();
            this.dexpiry2 = new System.Windows.Forms.Label();
            this.dissue2 = new System.Windows.Forms.Label();
            this.pissue2 = new System.Windows.Forms.Label();
            this.oldPass1 = new System.Windows.Forms.Label();
            this.auth1 = new System.Windows.Forms.Label();
            this.fName1 = new System.Windows.Forms.Label();
            this.mName1 = new System.Windows.Forms.Label();
            this.address1 = new System.Windows.Forms.Label();
            this.nation1 = new System.Windows.Forms.Label();
            this.pob1 = new System.Windows.Forms.Label();
            this.sName1 = new System.Windows.Forms.Label();
            this.hname3 = new System.Windows.Forms.Label();
            this.dissue1 = new System.Windows.Forms.Label();
            this.dexpiry1 = new System.Windows.Forms.Label();
            this.sex1 = new System.Windows.Forms.Label();
            this.dob1 = new System.Windows.Forms.Label();
            this.pissue1 = new System.Windows.Forms.Label();
            this.image = new System.Windows.Forms.PictureBox();
            this.hName2 = new System.Windows.Forms.Label();
            this.pNo2 = new System.Windows.Forms.Label();
            this.fNo2 = new System.Windows.Forms.Label();
            this.hName1 = new System.Windows.Forms.Label();
            this.pNo1 = new System.Windows.Forms.Label();
            this.fNo1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();
            this.SuspendLayout();
            // 
            // mName2
            // 
            this.mName2.AutoSize = true;
            this.mName2.Location = new System.Drawing.Point(497, 313);
            this.mName2.Name = "mName2";
            this.mName2.Size = new System.Drawing.Size(70, 13);
            this.mName2.TabIndex = 80;
            this.mName2.Text = "Not Available";
            // 
            // sName2
            // 
            this.sName2.AutoSize = true;
            this.sName2.Location = new System.Drawing.Point(169, 346);
            this.sName2.Name = "sName2";
            this.sName2.Size = new System.Drawing.Size(70, 13);
            this.sName2.TabIndex = 79;
            this.sName2.Text = "Not Available";
            // 
            // address2
            // 
            this.address2.AutoSize = true;
            this.address2.Location = new System.Drawing.Point(204, 382);
            this.address2.Name = "address2";
            this.address2.Size = new System.Drawing.Size(70, 13);
            this.address2.TabIndex = 78;
            this.address2.Text = "Not Available";
            // 
            // nation2
            // 
            this.nation2.AutoSize = true;
            this.nation2.Location = new System.Drawing.Point(204, 442);
            this.nation2.Name = "nation2";
            this.nation2.Size = new System.Drawing.Size(70, 13);
            this.nation2.TabIndex = 77;
            this.nation2.Text = "Not Available";
            // 
            // oldPass2
            // 
            this.oldPass2.AutoSize = true;
            this.oldPass2.Location = new System.Drawing.Point(204, 477);
            this.oldPass2.Name = "oldPass2";
            this.oldPass2.Size = new System.Drawing.Size(70, 13);
            this.oldPass2.TabIndex = 76;
            this.oldPass2.Text = "Not Available";
            // 
            // auth2
            // 
            this.auth2.AutoSize = true;
            this.auth2.Location = new System.Drawing.Point(204, 516);
            this.auth2.Name = "auth2";
            this.auth2.Size = new System.Drawing.Size(70, 13);
            this.auth2.TabIndex = 75;
            this.auth2.Text = "Not Available";
            // 
            // fName2
            // 
            this.fName2.AutoSize = true;
            this.fName2.Location = new System.Drawing.Point(169, 311);
            this.fName2.Name = "fName2";
            this.fName2.Size = new System.Drawing.Size(70, 13);
            this.fName2.TabIndex = 74;
            this.fName2.Text = "Not Available";
            // 
            // pob2
            // 
            this.pob2.AutoSize = true;
            this.pob2.Location = new System.Drawing.Point(497, 280);
            this.pob2.Name = "pob2";
            this.pob2.Size = new System.Drawing.Size(70, 13);
            this.pob2.TabIndex = 73;
            this.pob2.Text = "Not Available";
            // 
            // dob2
            // 
            this.dob2.AutoSize = true;
            this.dob2.Location = new System.Drawing.Point(169, 278);
            this.dob2.Name = "dob2";
            this.dob2.Size = new System.Drawing.Size(70, 13);
            this.dob2.TabIndex = 72;
            this.dob2.Text = "Not Available";
            // 
            // sex2
            // 
            this.sex2.AutoSize = true;
            this.sex2.Location = new System.Drawing.Point(559, 241);
            this.sex2.Name = "sex2";
            this.sex2.Size = new System.Drawing.Size(27, 13);
            this.sex2.TabIndex = 71;
            this.sex2.Text = "M/F";
            // 
            // hName4
            // 
            this.hName4.AutoSize = true;
            this.hName4.Location = new System.Drawing.Point(226, 241);
            this.hName4.Name = "hName4";
            this.hName4.Size = new System.Drawing.Size(70, 13);
            this.hName4.TabIndex = 70;
            this.hName4.Text = "Not Available";
            // 
            // dexpiry2
            // 
            this.dexpiry2.AutoSize = true;
            this.dexpiry2.Location = new System.Drawing.Point(169, 147);
            this.dexpiry2.Name = "dexpiry2";
            this.dexpiry2.Size = new System.Drawing.Size(70, 13);
            this.dexpiry2.TabIndex = 69;
            this.dexpiry2.Text = "Not Available";
            // 
            // dissue2
            // 
            this.dissue2.AutoSize = true;
            this.dissue2.Location = new System.Drawing.Point(169, 114);
            this.dissue2.Name = "dissue2";
            this.dissue2.Size = new System.Drawing.Size(70, 13);
            this.dissue2.TabIndex = 68;
            this.dissue2.Text = "Not Available";
            // 
            // pissue2
            // 
            this.pissue2.AutoSize = true;
            this.pissue2.Location = new System.Drawing.Point(169, 85);
            this.pissue2.Name = "pissue2";
            this.pissue2.Size = new System.Drawing.Size(70, 13);
            this.pissue2.TabIndex = 67;
            this.pissue2.Text = "Not Available";
            // 
            // oldPass1
            // 
            this.oldPass1.AutoSize = true;
            this.oldPass1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oldPass1.Location = new System.Drawing.Point(12, 473);
            this.oldPass1.Name = "oldPass1";
            this.oldPass1.Size = new System.Drawing.Size(163, 17);
            this.oldPass1.TabIndex = 66;
            this.oldPass1.Text = "Old Passport Number";
            // 
            // auth1
            // 
            this.auth1.AutoSize = true;
            this.auth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.auth1.Location = new System.Drawing.Point(12, 512);
            this.auth1.Name = "auth1";
            this.auth1.Size = new System.Drawing.Size(129, 17);
            this.auth1.TabIndex = 65;
            this.auth1.Text = "Issuing Authority";
            // 
            // fName1
            // 
            this.fName1.AutoSize = true;
            this.fName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fName1.Location = new System.Drawing.Point(12, 307);
            this.fName1.Name = "fName1";
            this.fName1.Size = new System.Drawing.Size(113, 17);
            this.fName1.TabIndex = 64;
            this.fName1.Text = "Father\'s Name";
            // 
            // mName1
            // 
            this.mName1.AutoSize = true;
            this.mName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mName1.Location = new System.Drawing.Point(344, 309);
            this.mName1.Name = "mName1";
            this.mName1.Size = new System.Drawing.Size(116, 17);
            this.mName1.TabIndex = 63;
            this.mName1.Text = "Mother\'s Name";
            // 
            // address1
            // 
            this.address1.AutoSize = true;
            this.address1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.address1.Location = new System.Drawing.Point(12, 378);
            this.address1.Name = "address1";
            this.address1.Size = new System.Drawing.Size(150, 17);
            this.address1.TabIndex = 62;
            this.address1.Text = "Permanent Address";
            // 
            // nation1
            // 
            this.nation1.AutoSize = true;
            this.nation1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nation1.Location = new System.Drawing.Point(12, 438);
            this.nation1.Name = "nation1";
            this.nation1.Size = new System.Drawing.Size(85, 17);
            this.nation1.TabIndex = 61;
            this.nation1.Text = "Nationality";
            // 
            // pob1
            // 
            this.pob1.AutoSize = true;
            this.pob1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pob1.Location = new System.Drawing.Point(344, 276);
            this.pob1.Name = "pob1";
            this.pob1.Size = new System.Drawing.Size(106, 17);
            this.pob1.TabIndex = 60;
            this.pob1.Text = "Place of Birth";
            // 
            // sName1
            // 
            this.sName1.AutoSize = true;
            this.sName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sName1.Location = new System.Drawing.Point(12, 342);
            this.sName1.Name = "sName1";
            this.sName1.Size = new System.Drawing.Size(120, 17);
            this.sName1.TabIndex = 59;
            this.sName1.Text = "Spouse\'s Name";
            // 
            // hname3
            // 
            this.hname3.AutoSize = true;
            this.hname3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hname3.Location = new System.Drawing.Point(12, 237);
            this.hname3.Name = "hname3";
            this.hname3.Size = new System.Drawing.Size(193, 17);
            this.hname3.TabIndex = 58;
            this.hname3.Text = "Holder\'s Truncated Name\r\n";
            // 
            // dissue1
            // 
            this.dissue1.AutoSize = true;
            this.dissue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dissue1.Location = new System.Drawing.Point(12, 110);
            this.dissue1.Name = "dissue1";
            this.dissue1.Size = new System.Drawing.Size(104, 17);
            this.dissue1.TabIndex = 57;
            this.dissue1.Text = "Date of issue";
            // 
            // dexpiry1
            // 
            this.dexpiry1.AutoSize = true;
            this.dexpiry1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dexpiry1.Location = new System.Drawing.Point(12, 143);
            this.dexpiry1.Name = "dexpiry1";
            this.dexpiry1.Size = new System.Drawing.Size(109, 17);
            this.dexpiry1.TabIndex = 56;
            this.dexpiry1.Text = "Date of expiry";
            // 
            // sex1
            // 
            this.sex1.AutoSize = true;
            this.sex1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sex1.Location = new System.Drawing.Point(506, 237);
            this.sex1.Name = "sex1";
            this.sex1.Size = new System.Drawing.Size(34, 17);
            this.sex1.TabIndex = 55;
            this.sex1.Text = "Sex";
            // 
            // dob1
            // 
            this.dob1.AutoSize = true;
            this.dob1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dob1.Location = new System.Drawing.Point(12, 274);
            this.dob1.Name = "dob1";
            this.dob1.Size = new System.Drawing.Size(100, 17);
            this.dob1.TabIndex = 54;
            this.dob1.Text = "Date of Birth";
            // 
            // pissue1
            // 
            this.pissue1.AutoSize = true;
            this.pissue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pissue1.Location = new System.Drawing.Point(12, 81);
            this.pissue1.Name = "pissue1";
            this.pissue1.Size = new System.Drawing.Size(110, 17);
            this.pissue1.TabIndex = 53;
            this.pissue1.Text = "Place of issue";
            // 
            // image
            // 
            this.image.BackColor = System.Drawing.SystemColors.Control;
            this.image.Location = new System.Drawing.Point(425, 27);
            this.image.Name = "image";
            this.image.Size = new System.Drawing.Size(161, 164);
            this.image.TabIndex = 52;
            this.image.TabStop = false;
            // 
            // hName2
            // 
            this.hName2.AutoSize = true;
            this.hName2.Location = new System.Drawing.Point(169, 204);
            this.hName2.Name = "hName2";
            this.hName2.Size = new System.Drawing.Size(70, 13);
            this.hName2.TabIndex = 51;
            this.hName2.Text = "Not Available";
            // 
            // pNo2
            // 
            this.pNo2.AutoSize = true;
            this.pNo2.Location = new System.Drawing.Point(169, 57);
            this.pNo2.Name = "pNo2";
            this.pNo2.Size = new System.Drawing.Size(70, 13);
            this.pNo2.TabIndex = 50;
            this.pNo2.Text = "Not Available";
            // 
            // fNo2
            // 
            this.fNo2.AutoSize = true;
            this.fNo2.Location = new System.Drawing.Point(169, 31);
            this.fNo2.Name = "fNo2";
            this.fNo2.Size = new System.Drawing.Size(70, 13);
            this.fNo2.TabIndex = 49;
            this.fNo2.Text = "Not Available";
            // 
            // hName1
            // 
            this.hName1.AutoSize = true;
            this.hName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hName1.Location = new System.Drawing.Point(12, 202);
            this.hName1.Name = "hName1";
            this.hName1.Size = new System.Drawing.Size(145, 17);
            this.hName1.TabIndex = 48;
            this.hName1.Text = "Holder\'s Full Name\r\n";
            // 
            // pNo1
            // 
            this.pNo1.AutoSize = true;
            this.pNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pNo1.Location = new System.Drawing.Point(12, 53);
            this.pNo1.Name = "pNo1";
            this.pNo1.Size = new System.Drawing.Size(133, 17);
            this.pNo1.TabIndex = 47;
            this.pNo1.Text = "Passport Number\r\n";
            // 
            // fNo1
            // 
            this.fNo1.AutoSize = true;
            this.fNo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fNo1.Location = new System.Drawing.Point(12, 27);
            this.fNo1.Name = "fNo1";
            this.fNo1.Size = new System.Drawing.Size(95, 17);
            this.fNo1.TabIndex = 46;
            this.fNo1.Text = "File Number\r\n";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(511, 548);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 45;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(609, 583);
            this.Controls.Add(this.mName2);
            this.Controls.Add(this.sName2);
            this.Controls.Add(this.address2);
            this.Controls.Add(this.nation2);
            this.Controls.Add(this.oldPass2);
            this.Controls.Add(this.auth2);
            this.Controls.Add(this.fName2);
            this.Controls.Add(this.pob2);
            this.Controls.Add(this.dob2);
            this.Controls.Add(this.sex2);
            this.Controls.Add(this.hName4);
            this.Controls.Add(this.dexpiry2);
            this.Controls.Add(this.dissue2);
            this.Controls.Add(this.pissue2);
            this.Controls.Add(this.oldPass1);
            this.Controls.Add(this.auth1);
            this.Controls.Add(this.fName1);
            this.Controls.Add(this.mName1);
            this.Controls.Add(this.address1);
            this.Controls.Add(this.nation1);
            this.Controls.Add(this.pob1);
            this.Controls.Add(this.sName1);
            this.Controls.Add(this.hname3);
            this.Controls.Add(this.dissue1);
            this.Controls.Add(this.dexpiry1);
            this.Controls.Add(this.sex1);
            this.Controls.Add(this.dob1);
            this.Controls.Add(this.pissue1);
            this.Controls.Add(this.image);
            this.Controls.Add(this.hName2);
            this.Controls.Add(this.pNo2);
            this.Controls.Add(this.fNo2);
            this.Controls.Add(this.hName1);
            this.Controls.Add(this.pNo1);
            this.Controls.Add(this.fNo1);
            this.Controls.Add(this.button1);
            this.Name = "Form2";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private void Form2_Load(object sender, EventArgs e)
        {
            String dsnString = null;
            OdbcConnection conn = null;
            OdbcCommand command = null;
            OdbcDataReader reader = null;
            byte[] data = null;
            int Imagelength;
            FileStream fs = null;

            dsnString = "dsn=Passport Data;uid=pdviewer;pwd=YOUR_PASSWORD;";   //Provide connection string

            conn = new OdbcConnection(dsnString);     //Connection object from predefined connection string
            command = conn.CreateCommand();
            command.CommandText = "SELECT * FROM pdata WHERE file_number = ?";
            // A null fileNo is sent as an empty string, so the query then looks for an empty
            // file_number instead of failing. ODBC binds ? placeholders by position, so the
            // parameter name does not match the column.
            command.Parameters.AddWithValue("file_number", fileNo ?? String.Empty);
            conn.Open();
            reader = command.ExecuteReader();
            Imagelength = 66560;  //size of image
            data = new byte[Imagelength];
            // Only the first matching row is shown; with no matching row the labels keep their texts.
            if (!reader.Read())
            {
                conn.Close();
                return;
            }

            // Columns are found by name, so their order in pdata does not matter, but a missing
            // column throws. A database NULL comes back as DBNull, whose ToString is an empty
            // string, so that label turns blank instead of keeping "Not Available".
            fNo2.Text = reader.GetValue(reader.GetOrdinal("file_number")).ToString();
            pNo2.Text = reader.GetValue(reader.GetOrdinal("passport_no")).ToString();
            hName2.Text = reader.GetValue(reader.GetOrdinal("full_name")).ToString();
            hName4.Text = reader.GetValue(reader.GetOrdinal("truncated_name")).ToString();
            pissue2.Text = reader.GetValue(reader.GetOrdinal("place_issue")).ToString();
            dissue2.Text = reader.GetValue(reader.GetOrdinal("date_issue")).ToString();
            dexpiry2.Text = reader.GetValue(reader.GetOrdinal("date_expiry")).ToString();
            dob2.Text = reader.GetValue(reader.GetOrdinal("dob_yyyymmdd")).ToString();
            pob2.Text = reader.GetValue(reader.GetOrdinal("place_of_birth")).ToString();
            sex2.Text = reader.GetValue(reader.GetOrdinal("sex")).ToString();
            fName2.Text = reader.GetValue(reader.GetOrdinal("father_name")).ToString();
            mName2.Text = reader.GetValue(reader.GetOrdinal("mother_name")).ToString();
            sName2.Text = reader.GetValue(reader.GetOrdinal("spouse_name")).ToString();
            oldPass2.Text = reader.GetValue(reader.GetOrdinal("old_passport_no")).ToString();
            address2.Text = reader.GetValue(reader.GetOrdinal("permanent_address")).ToString();
            nation2.Text = reader.GetValue(reader.GetOrdinal("nationality")).ToString();
            auth2.Text = reader.GetValue(reader.GetOrdinal("issue_auth")).ToString();

            // Copies portrait_image into data from offset 0, up to Imagelength bytes, the size the
            // buffer was allocated with.
            reader.GetBytes(reader.GetOrdinal("portrait_image"), 0, data, 0, Imagelength);


            // The picture takes a round trip through a file named FaceImage.jpg in the current
            // working directory, which the picture box then reads back by path. Every load writes
            // to this same file.
            fs = new FileStream("FaceImage.jpg", FileMode.OpenOrCreate, FileAccess.Write);
            fs.Write(data, 0, Imagelength);
            fs.Close();

            image.Load("FaceImage.jpg");

            // Stretches the picture to the 161x164 box whatever its own proportions.
            image.SizeMode = PictureBoxSizeMode.StretchImage;

            conn.Close();
        }

        /// <summary>
        /// Only closes the window; nothing shown here is written back to the database.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
