/*
 * Reads a SketchUp geometry export text file, checks its header and counts, and runs the import
 * from a small dialog. The constructor parses the header line and the zone and face counts,
 * leaving irow at the first geometry line. The Shown event calls button1_Click at once, which
 * passes the remaining lines, the counts and the form itself to
 * SC_ProgData.DoImport_SketchUp_Ruby. The public showProgress and showResult methods update the
 * dialog with progress and with the rejected count. SC_WUFIplus.coContinue is the shared flag:
 * cleared on open and on Cancel, set when the import starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BranoRia;

namespace Building_3D
{
    public class Form_SKPimport_Progress : System.Windows.Forms.Form
    {
        private string[] lines;
        /// <summary>
        /// Index of the next unread line in lines; after a successful constructor it is 3 (header,
        /// zone count, face count).
        /// </summary>
        private int irow;
        Int32 CountZones = 0;
        Int32 CountFaces = 0;
        int HelpID;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox_Progress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_ActTime;
        private System.Windows.Forms.Label label_percent;
        private System.Windows.Forms.Label label_Info;
        private System.ComponentModel.IContainer components = null;

        public Form_SKPimport_Progress(string filename)
        {
            InitializeComponent();
            HelpID = 61;
            bool isOk = false;
            SC_WUFIplus.coContinue = false;
            try
            {
                lines = File.ReadAllLines(filename);
                // Needs at least six lines: the header, two counts and at least three more.
                isOk = lines.Length > 5;
                if (isOk) isOk = (lines[0] == "WUFIplus geometric data exported from SketchUp");
                if (isOk)
                {
                    irow = 1;
                    // Int32.Parse throws on a non-numeric count, and the catch below turns that
                    // into the failure path.
                    CountZones = Int32.Parse(lines[irow]);
                    CountFaces = Int32.Parse(lines[irow + 1]);
                    irow = irow + 2;

                    if (CountZones > 0 && CountFaces > 0)
                    {
                        string inf = SC_D.tr("Count of polygons to be imported") + ": " + CountFaces.ToString() + ".";
                        // Above 800 polygons a warning about long run time is appended to the info
                        // text.
                        if (CountFaces > 800)
                        {
                            inf = inf + "\n\n" + SC_D.tr("Since WUFIplus performs consistency check, great number of polygons may couse long export time") + ".";
                            inf = inf + "\n" + SC_D.tr("Check if all polygons are relevant for WUFIplus calculations") + ".";
                        }
                        label_Info.Text = inf;

                        label_ActTime.Text = "0/" + CountFaces.ToString();
                    }
                    else isOk = false;
                }
            }
            catch
            {
                isOk = false;
            }
            // Failure path: Cancel is hidden and button1 is centred and relabelled "OK", the label
            // button1_Click checks to decide whether to close.
            if (!isOk)
            {
                label_Info.Text = SC_D.tr("Geometry can not be imported") + ".";
                button2.Visible = false;
                button1.Left = this.Width / 2 - button1.Width / 2;
                button1.Text = "OK";
                button1.Visible = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // "OK" is set only by the failure path and by showResult, so this branch just closes
            // the dialog.
            if (button1.Text == "OK")
            {
                Close();
                return;
            }

            button1.Visible = false;
            button2.Left = this.Width / 2 - button2.Width / 2;
            label_Info.Visible = false;
            groupBox_Progress.Visible = true;
            // The flag is set before the import call; button2_Click clears it again.
            SC_WUFIplus.coContinue = true;

            SC_ProgData.DoImport_SketchUp_Ruby(this, irow, CountZones, CountFaces, lines);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SC_WUFIplus.coContinue = false;
            Close();
        }

        public void showProgress(int iFace)
        {
            // Example: iFace 250 of 800 faces gives 31.25, shown as "31 %" with the bar at 31;
            // Math.Min caps the value at 100 if iFace exceeds CountFaces.
            double procent = Math.Min(100d, iFace * 100d / CountFaces);
            label_percent.Text = procent.ToString("#0") + " %";
            label_ActTime.Text = iFace.ToString() + "/" + CountFaces.ToString();
            progressBar1.Value = (int)procent;
            Update();
        }

        /// <summary>
        /// Switches back from the progress view to the info text and leaves only the centred "OK"
        /// button.
        /// </summary>
        public void showResult(int countRejected)
        {
            string inf = SC_D.tr("Count of polygons to be imported") + ": " + CountFaces.ToString() + ".\n" +
                SC_D.tr("Count of rejected polygons") + ": " + countRejected.ToString() + ".";
            if (countRejected > 0)
            {
                inf = inf + "\n\n" + SC_D.tr("Not all polygons could be accepted. Most probable reason is interference (like crossing or cutting) with other polygons") + ".";
            }
            label_Info.Text = inf;

            groupBox_Progress.Visible = false;
            label_Info.Visible = true;
            button2.Visible = false;
            button1.Left = this.Width / 2 - button1.Width / 2;
            button1.Text = "OK";
            button1.Visible = true;
        }

        /// <summary>
        /// Starts the import as soon as the form is shown; when the constructor has set button1 to
        /// "OK", the same call closes the form.
        /// </summary>
        private void Form_SKPimport_Progress_Shown(object sender, EventArgs e)
        {
            button1_Click(null, null);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The progress group starts hidden and is shown only once the import begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox_Progress = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_ActTime = new System.Windows.Forms.Label();
            this.label_percent = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.groupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(193, 101);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Continue";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(298, 101);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 24);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox_Progress
            // 
            this.groupBox_Progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Progress.Controls.Add(this.progressBar1);
            this.groupBox_Progress.Controls.Add(this.label_ActTime);
            this.groupBox_Progress.Controls.Add(this.label_percent);
            this.groupBox_Progress.Location = new System.Drawing.Point(12, 3);
            this.groupBox_Progress.Name = "groupBox_Progress";
            this.groupBox_Progress.Size = new System.Drawing.Size(553, 82);
            this.groupBox_Progress.TabIndex = 14;
            this.groupBox_Progress.TabStop = false;
            this.groupBox_Progress.Text = "Progress";
            this.groupBox_Progress.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(10, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(532, 18);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // label_ActTime
            // 
            this.label_ActTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ActTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ActTime.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_ActTime.Location = new System.Drawing.Point(151, 57);
            this.label_ActTime.Name = "label_ActTime";
            this.label_ActTime.Size = new System.Drawing.Size(241, 18);
            this.label_ActTime.TabIndex = 3;
            this.label_ActTime.Text = "xx";
            this.label_ActTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_percent
            // 
            this.label_percent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_percent.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_percent.Location = new System.Drawing.Point(10, 16);
            this.label_percent.Name = "label_percent";
            this.label_percent.Size = new System.Drawing.Size(533, 18);
            this.label_percent.TabIndex = 8;
            this.label_percent.Text = "0 %";
            this.label_percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Info
            // 
            this.label_Info.Location = new System.Drawing.Point(12, 12);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(549, 86);
            this.label_Info.TabIndex = 15;
            this.label_Info.Text = "label1";
            // 
            // Form_SKPimport_Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 132);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox_Progress);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_SKPimport_Progress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import SketchUp geometry";
            this.Shown += new System.EventHandler(this.Form_SKPimport_Progress_Shown);
            this.groupBox_Progress.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
