using System;
using System.Drawing;
using System.Windows.Forms;

namespace Staff1
{
    public partial class Form1
    {
        private Button go;
        private Label newPass;
        private Button write;
        private GroupBox passInfo;
        private Label pNo1;
        private Label fNo1;
        private PictureBox faceImage;
        private Label pNo2;
        private Label fNo2;
        public RichTextBox progress;
        private Label label1;
        private Label csn;
        private PictureBox alert;
        private ComboBox newPassNo;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.go = new Button();
            this.newPass = new Label();
            this.write = new Button();
            this.passInfo = new GroupBox();
            this.pNo2 = new Label();
            this.fNo2 = new Label();
            this.pNo1 = new Label();
            this.fNo1 = new Label();
            this.faceImage = new PictureBox();
            this.progress = new RichTextBox();
            this.label1 = new Label();
            this.csn = new Label();
            this.alert = new PictureBox();
            this.newPassNo = new ComboBox();
            this.passInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faceImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alert)).BeginInit();
            this.SuspendLayout();
            // 
            // go
            // 
            this.go.Location = new Point(330, 23);
            this.go.Name = "go";
            this.go.Size = new Size(32, 23);
            this.go.TabIndex = 0;
            this.go.Text = "Go";
            this.go.UseVisualStyleBackColor = true;
            this.go.Click += new EventHandler(this.go_Click);
            // 
            // newPass
            // 
            this.newPass.AutoSize = true;
            this.newPass.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.newPass.Location = new Point(17, 26);
            this.newPass.Name = "newPass";
            this.newPass.Size = new Size(154, 15);
            this.newPass.TabIndex = 2;
            this.newPass.Text = " New Passport Number";
            // 
            // write
            // 
            this.write.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.write.Location = new Point(419, 189);
            this.write.Name = "write";
            this.write.Size = new Size(131, 23);
            this.write.TabIndex = 4;
            this.write.Text = "Write files on card";
            this.write.UseVisualStyleBackColor = true;
            this.write.Click += new EventHandler(this.write_Click);
            // 
            // passInfo
            // 
            this.passInfo.Controls.Add(this.pNo2);
            this.passInfo.Controls.Add(this.fNo2);
            this.passInfo.Controls.Add(this.pNo1);
            this.passInfo.Controls.Add(this.fNo1);
            this.passInfo.Controls.Add(this.faceImage);
            this.passInfo.Location = new Point(22, 52);
            this.passInfo.Name = "passInfo";
            this.passInfo.Size = new Size(528, 122);
            this.passInfo.TabIndex = 5;
            this.passInfo.TabStop = false;
            this.passInfo.Text = "Passport Details";
            // 
            // pNo2
            // 
            this.pNo2.AutoSize = true;
            this.pNo2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pNo2.Location = new Point(186, 61);
            this.pNo2.Name = "pNo2";
            this.pNo2.Size = new Size(78, 15);
            this.pNo2.TabIndex = 4;
            this.pNo2.Text = "Not Available";
            // 
            // fNo2
            // 
            this.fNo2.AutoSize = true;
            this.fNo2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fNo2.Location = new Point(186, 30);
            this.fNo2.Name = "fNo2";
            this.fNo2.Size = new Size(78, 15);
            this.fNo2.TabIndex = 3;
            this.fNo2.Text = "Not Available";
            // 
            // pNo1
            // 
            this.pNo1.AutoSize = true;
            this.pNo1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.pNo1.Location = new Point(35, 61);
            this.pNo1.Name = "pNo1";
            this.pNo1.Size = new Size(118, 15);
            this.pNo1.TabIndex = 2;
            this.pNo1.Text = "Passport Number";
            // 
            // fNo1
            // 
            this.fNo1.AutoSize = true;
            this.fNo1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.fNo1.Location = new Point(35, 27);
            this.fNo1.Name = "fNo1";
            this.fNo1.Size = new Size(86, 15);
            this.fNo1.TabIndex = 1;
            this.fNo1.Text = "File Number";
            // 
            // faceImage
            // 
            this.faceImage.Location = new Point(397, 21);
            this.faceImage.Name = "faceImage";
            this.faceImage.Size = new Size(85, 76);
            this.faceImage.TabIndex = 0;
            this.faceImage.TabStop = false;
            // 
            // progress
            // 
            this.progress.Location = new Point(22, 270);
            this.progress.Name = "progress";
            this.progress.Size = new Size(528, 76);
            this.progress.TabIndex = 6;
            this.progress.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(19, 243);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Progress";
            // 
            // csn
            // 
            this.csn.AutoSize = true;
            this.csn.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.csn.Location = new Point(57, 220);
            this.csn.Name = "csn";
            this.csn.Size = new Size(115, 15);
            this.csn.TabIndex = 7;
            this.csn.Text = "Chip Serial Number";
            // 
            // alert
            // 
            this.alert.Location = new Point(27, 209);
            this.alert.Name = "alert";
            this.alert.Size = new Size(24, 24);
            this.alert.TabIndex = 8;
            this.alert.TabStop = false;
            // 
            // newPassNo
            // 
            this.newPassNo.FormattingEnabled = true;
            this.newPassNo.Location = new Point(193, 25);
            this.newPassNo.Name = "newPassNo";
            this.newPassNo.Size = new Size(121, 21);
            this.newPassNo.TabIndex = 9;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(574, 358);
            this.Controls.Add(this.newPassNo);
            this.Controls.Add(this.alert);
            this.Controls.Add(this.csn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.passInfo);
            this.Controls.Add(this.write);
            this.Controls.Add(this.newPass);
            this.Controls.Add(this.go);
            this.Name = "Form1";
            this.Text = "Passport Creation";
            this.Load += new EventHandler(this.Form1_Load);
            this.passInfo.ResumeLayout(false);
            this.passInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faceImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
